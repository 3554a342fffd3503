/* Stand-in for a serial driver's modem-control lines, for Mono's SerialPort on a pseudo-terminal.
 * Loaded with LD_PRELOAD. A pty has no modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail
 * with ENOTTY and Mono's SerialPort.Open throws. For those four requests on a pty only, a failure
 * is turned into success: DTR/RTS writes are kept here, and reads report them plus CTS|DSR|CD.
 * Every other call goes to the real ioctl unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_DTR | TIOCM_RTS;   /* what TIOCMSET/BIS/BIC last left set */

static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode)) return 0;
    unsigned m = major(st.st_rdev);
    return (m >= 136 && m <= 143) || (m == 5 && minor(st.st_rdev) == 2);  /* /dev/pts/N, /dev/ptmx */
}

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg), e = errno;
    if (r == -1 && (e == ENOTTY || e == EINVAL) && arg && is_pty(fd)) {
        int *p = arg, keep = TIOCM_DTR | TIOCM_RTS;
        switch (req) {
        case TIOCMGET: *p = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
        case TIOCMSET: lines = *p & keep; return 0;
        case TIOCMBIS: lines |= *p & keep; return 0;
        case TIOCMBIC: lines &= ~(*p & keep); return 0;
        }
    }
    errno = e;
    return r;
}
