/*
 * ptyserial_preload.c - lets a pseudo-terminal pass for a serial port's modem lines.
 *
 * Stand-in helper, not part of the program. Mono's SerialPort.Open sets the DTR and
 * RTS lines (libMonoPosixHelper's set_signal: ioctl TIOCMGET, then TIOCMSET). A
 * pseudo-terminal has no modem lines and refuses these requests with ENOTTY, so Open
 * throws "Inappropriate ioctl for device" on the Bluetooth module stand-in
 * (stubs/bt_module_standin.py). Loaded with LD_PRELOAD, this library wraps ioctl():
 * when TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC fail with ENOTTY or EINVAL on a
 * pseudo-terminal, they succeed as on a serial port whose other end is present
 * (DSR, CTS and CD set; DTR and RTS as last set). Everything else goes to the real
 * ioctl unchanged. The line state is one per process, not per descriptor.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyserial_preload.so stubs/ptyserial_preload.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/ptyserial_preload.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int (*real_ioctl)(int, unsigned long, ...);
static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

/* Unix98 pty slaves have majors 136..143; old BSD-style pty slaves have major 3. */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    unsigned int m = major(st.st_rdev);
    return (m >= 136 && m <= 143) || m == 3;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int rc = real_ioctl(fd, request, arg);
    if (rc != -1 || (errno != ENOTTY && errno != EINVAL))
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;
    int saved = errno;
    if (!is_pty(fd) || arg == 0) {
        errno = saved;
        return rc;
    }

    int *bits = (int *)arg;
    int settable = TIOCM_DTR | TIOCM_RTS;
    switch (request) {
    case TIOCMGET: *bits = modem_lines; break;
    case TIOCMSET: modem_lines = (modem_lines & ~settable) | (*bits & settable); break;
    case TIOCMBIS: modem_lines |= *bits & settable; break;
    case TIOCMBIC: modem_lines &= ~(*bits & settable); break;
    }
    return 0;
}
