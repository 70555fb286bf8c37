/* Stand-in for the serial driver behaviour that Mono needs and a pseudo-terminal lacks.
 *
 * Mono 6.8's System.IO.Ports (libMonoPosixHelper set_signal/get_signals) reads and sets the
 * modem lines (DTR, RTS, CTS, DSR, CD) with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC when it opens a
 * port. A Linux pty answers those with ENOTTY, so SerialPort.Open() throws "Inappropriate
 * ioctl for device" (seen with strace: TIOCMGET fails first). Loaded by LD_PRELOAD,
 * this ioctl() turns just those failures on a pty slave into success: the lines live in one
 * variable, DTR/RTS as the program set them, CTS/DSR/CD asserted as by a logger that is plugged in.
 * Every other call, and every call on another fd, goes to the real ioctl unchanged.
 *
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

static int is_pty_slave(int fd)
{
    struct stat st;
    /* Unix98 pty slaves (/dev/pts/N) have majors 136..143. */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    int saved = errno;
    if (result != -1 || (saved != ENOTTY && saved != EINVAL) || arg == NULL || !is_pty_slave(fd))
        return errno = saved, result;
    switch (request) {
    case TIOCMGET: *(int *)arg = lines; return 0;
    case TIOCMSET: lines = *(int *)arg; return 0;
    case TIOCMBIS: lines |= *(int *)arg; return 0;
    case TIOCMBIC: lines &= ~*(int *)arg; return 0;
    }
    errno = saved;
    return result;
}
