/* Stand-in for winmm.dll under Mono on Linux (a Windows system library). Only the call that 007 makes:
 * timeGetTime, the milliseconds since the system started (the monotonic clock here), wrapping at 2^32.
 * Built by 007's project and mapped onto winmm.dll with a <dllmap> in SolriFen.exe.config. */
#include <time.h>

unsigned int timeGetTime(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (unsigned int)(now.tv_sec * 1000ULL + now.tv_nsec / 1000000);
}
