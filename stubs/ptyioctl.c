/* Stand-in for the modem-control lines (RTS, DTR, CTS...) that a pseudo-terminal lacks.
 * Loaded with LD_PRELOAD, it answers TIOCMGET and TIOCMSET on a terminal that refuses them
 * (ENOTTY), as a pty does, so that Mono's SerialPort can open the bootloader stand-in's pty.
 * Every other ioctl goes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int modem_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd) && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = modem_lines;
        else
            modem_lines = *(int *)arg;
        return 0;
    }
    return result;
}
