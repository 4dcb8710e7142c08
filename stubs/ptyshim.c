/*
 * ptyshim.c - a tiny LD_PRELOAD library so that Mono's SerialPort can open a pseudo-terminal,
 * such as the one the board stand-in (MiblBoard.cs) creates.
 *
 * SerialPort.Open() always sets DTR/RTS through the TIOCMGET/TIOCMSET ioctls, which a pty
 * refuses ("Inappropriate ioctl for device"), so Open() throws. This wrapper calls the real
 * ioctl and, only for the modem-line requests TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC that fail
 * with ENOTTY or EINVAL, reports success instead (TIOCMGET then reads DSR, CTS and CD up).
 * Every other call, and every call that succeeds, is passed through unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/stubs/bin/ptyshim.so mono program.exe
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
    int saved, r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    saved = errno;
    r = real_ioctl(fd, request, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = saved;
        return 0;
    }
    return r;
}
