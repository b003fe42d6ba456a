/* Stand-in for a USB serial adapter's driver, loaded with LD_PRELOAD into the program that opens the
 * line. A pty (socat) takes the place of the adapter's port, but refuses the serial ioctls that Mono's
 * SerialPort makes: the custom 250000 baud (TIOCGSERIAL, TIOCSSERIAL) and the modem lines such as RTS
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC). Where the real ioctl fails with ENOTTY, these are answered
 * here: the serial settings as a zeroed struct, the modem lines from a value kept per process.
 * Mono's SerialPort.Read of zero bytes also waits, with no read timeout set, until a byte comes,
 * where Windows' returns at once; on such a line a wait for input without end is made a look, so
 * that a module that does not answer gives a read that fails instead of a program that hangs. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>
#include <linux/serial.h>

static int modem_lines;
static int (*real_ioctl)(int, unsigned long, ...);
static int (*real_poll)(struct pollfd *, nfds_t, int);

__attribute__((constructor)) static void find_real_calls(void)
{
    real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    int result = real_ioctl(fd, request, arg);
    if (result == 0 || errno != ENOTTY)
        return result;
    switch (request) {
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        return 0;
    case TIOCSSERIAL:
        return 0;
    case TIOCMGET:
        *(int *)arg = modem_lines;
        return 0;
    case TIOCMSET:
        modem_lines = *(int *)arg;
        return 0;
    case TIOCMBIS:
        modem_lines |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        modem_lines &= ~*(int *)arg;
        return 0;
    }
    return result;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
    struct serial_struct serial;
    if (nfds == 1 && timeout < 0 && fds[0].events == POLLIN && isatty(fds[0].fd)
        && real_ioctl(fds[0].fd, TIOCGSERIAL, &serial) < 0 && errno == ENOTTY)
        timeout = 0;
    return real_poll(fds, nfds, timeout);
}
