/* Stand-in for the modem-control lines of a serial port, preloaded (LD_PRELOAD) into Mono so
 * that its SerialPort opens a pseudo-terminal: where the kernel answers TIOCMGET or TIOCMSET
 * with ENOTTY, the line has no modem signals (TIOCMGET gives 0, TIOCMSET succeeds). Every other
 * ioctl is passed on. The scripts in this folder build it with gcc. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!next)
        next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = next(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
