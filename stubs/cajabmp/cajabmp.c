/* Stand-in for cajabmp.dll under Mono on Linux (the instrument PC's native screen-capture and shutdown
 * helper; outside code, not in the tree). Only the calls 007 makes. Built by SolriFen's build into
 * libcajabmp.so and mapped onto cajabmp.dll with a <dllmap> in SolriFen.exe.config.
 *
 * write_bitmap(fileName, table) writes the screen image (the X display's root window) as a 24-bit BMP
 * to fileName, which the caller gives as a Windows path (backslashes become slashes here, as Mono's
 * MONO_IOMAP does for the managed side). The whole screen is written whatever `table` says. It answers
 * true when the file is written.
 * cajashutdown(code) would shut down (1) or restart (2) the instrument PC: the host is not shut down
 * from here, so it answers false.
 *
 * Xlib is reached through its stable ABI (libX11.so.6) without its headers: the calls below and the
 * leading fields of XImage. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct _XImageHead {
    int width, height, xoffset, format;
    char *data;
    int byte_order, bitmap_unit, bitmap_bit_order, bitmap_pad, depth, bytes_per_line, bits_per_pixel;
    unsigned long red_mask, green_mask, blue_mask;
    char *obdata;
    struct {
        void *create_image;
        int (*destroy_image)(struct _XImageHead *);
    } f;
} XImageHead;

extern void *XOpenDisplay(const char *name);
extern int XCloseDisplay(void *display);
extern unsigned long XDefaultRootWindow(void *display);
extern int XGetGeometry(void *display, unsigned long drawable, unsigned long *root, int *x, int *y,
                        unsigned int *width, unsigned int *height, unsigned int *border, unsigned int *depth);
extern XImageHead *XGetImage(void *display, unsigned long drawable, int x, int y, unsigned int width,
                             unsigned int height, unsigned long plane_mask, int format);

#define ZPixmap 2

static void put16(unsigned char *p, unsigned v) { p[0] = v & 0xff; p[1] = (v >> 8) & 0xff; }
static void put32(unsigned char *p, unsigned v) { put16(p, v & 0xffff); put16(p + 2, v >> 16); }

int write_bitmap(const char *fileName, int table)
{
    (void)table;
    if (fileName == NULL)
        return 0;
    char *path = strdup(fileName);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';

    int ok = 0;
    void *display = XOpenDisplay(NULL);
    if (display != NULL) {
        unsigned long root = XDefaultRootWindow(display), r;
        int x, y;
        unsigned int w, h, border, depth;
        XImageHead *image = NULL;
        if (XGetGeometry(display, root, &r, &x, &y, &w, &h, &border, &depth))
            image = XGetImage(display, root, 0, 0, w, h, ~0UL, ZPixmap);
        FILE *file = image != NULL && image->bits_per_pixel == 32 ? fopen(path, "wb") : NULL;
        if (file != NULL) {
            unsigned row = (w * 3 + 3) & ~3u;
            unsigned char header[54] = { 'B', 'M' };
            put32(header + 2, 54 + row * h);
            put32(header + 10, 54);
            put32(header + 14, 40);
            put32(header + 18, w);
            put32(header + 22, h);
            put16(header + 26, 1);
            put16(header + 28, 24);
            put32(header + 34, row * h);
            fwrite(header, 1, sizeof header, file);
            unsigned char *line = calloc(row, 1);
            for (int yy = (int)h - 1; yy >= 0; yy--) {
                unsigned char *src = (unsigned char *)image->data + (size_t)yy * image->bytes_per_line;
                for (unsigned xx = 0; xx < w; xx++)
                    memcpy(line + xx * 3, src + xx * 4, 3);   /* B, G, R of a 32-bit TrueColor pixel */
                fwrite(line, 1, row, file);
            }
            free(line);
            ok = fclose(file) == 0;
        }
        if (image != NULL)
            image->f.destroy_image(image);
        XCloseDisplay(display);
    }
    free(path);
    return ok;
}

int cajashutdown(int ShutdownCode)
{
    (void)ShutdownCode;
    return 0;
}
