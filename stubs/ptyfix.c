/*
 * Stand-in receiver (stubs/), not part of NaviViewer: preloaded into the program (LD_PRELOAD)
 * so that Mono's SerialPort.Open() works on the pseudo-terminal of stubs/receiver.sh. Mono sets
 * RTS and DTR through the modem-control ioctls, which a pseudo-terminal does not have; where the
 * real call fails for one of them, this answers success (TIOCMGET with no lines set).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        result = 0;
    }
    return result;
}
