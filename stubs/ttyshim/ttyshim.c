/*
 * Part of the serial line's stand-in, not of the program: loaded with LD_PRELOAD under Mono, it
 * lets the modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) succeed on a pseudo-terminal,
 * which has no modem lines, so that SerialPort.Open can set DTR and RTS on the pty that socat makes
 * for the printer stand-in. TIOCMGET then reports DSR, CTS and CD as set.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
