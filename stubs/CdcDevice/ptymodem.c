/*
 * LD_PRELOAD helper for the device stand-in (cdcdevice.c): Mono's SerialPort sets and reads the
 * modem lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC), which a pseudo-terminal refuses with
 * "Inappropriate ioctl for device". Where the real call fails, these four succeed (TIOCMGET
 * answering CTS, DSR and CD set); every other call goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list arguments;
    void *argument;
    int result;
    va_start(arguments, request);
    argument = va_arg(arguments, void *);
    va_end(arguments);
    if (real_ioctl == 0)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argument = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        result = 0;
    }
    return result;
}
