/*
 * Stand-in for a USB serial adapter's modem lines, loaded with LD_PRELOAD.
 * A pseudo-terminal has no modem lines: the kernel answers TIOCMGET, TIOCMBIS and TIOCMBIC
 * with ENOTTY, and Mono's SerialPort then fails to open it. This turns that answer into
 * success, with no lines set, so that a pty opened by the module stand-in (module.py)
 * behaves as an adapter. Every other ioctl goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        return 0;
    }
    return result;
}
