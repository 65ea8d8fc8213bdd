/*
 * Stand-in for a null-modem cable between two serial ports, part 1 of 2 (nullmodem.sh is part 2).
 *
 * An LD_PRELOAD library. Mono's SerialPort sets the DTR and RTS lines with the TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC ioctls, which a pseudo-terminal refuses with ENOTTY, so Open
 * fails on the socat pair. Here just those ioctls succeed on a terminal that refuses them:
 * TIOCMGET reports no line set, the others change nothing. Every other call goes to the real
 * ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);

    if (result == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
