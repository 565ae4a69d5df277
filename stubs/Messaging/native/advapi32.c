/* Stand-in for the two advapi32.dll security-descriptor calls that WinMessageQueue makes
   (built as libadvapi32.so, which Mono finds for "advapi32.dll"). It fills the descriptor the
   way Windows does: revision 1 only, then the owner SID pointer and the owner-defaulted flag. */
#include <stdint.h>
#include <string.h>

typedef struct {
    uint8_t revision;
    uint8_t size;
    int16_t control;
    void *owner;
    void *group;
    void *sacl;
    void *dacl;
} SECURITY_DESCRIPTOR;

#define SE_OWNER_DEFAULTED 0x0001

int InitializeSecurityDescriptor(SECURITY_DESCRIPTOR *sd, int revision)
{
    if (revision != 1)
        return 0;
    memset(sd, 0, sizeof *sd);
    sd->revision = (uint8_t)revision;
    return 1;
}

int SetSecurityDescriptorOwner(SECURITY_DESCRIPTOR *sd, void *owner, int defaulted)
{
    if (sd->revision != 1)
        return 0;
    sd->owner = owner;
    sd->control = (int16_t)(defaulted ? (sd->control | SE_OWNER_DEFAULTED) : (sd->control & ~SE_OWNER_DEFAULTED));
    return 1;
}
