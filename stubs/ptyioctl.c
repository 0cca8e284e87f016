/* Stand-in support for the controller stand-in (stubs/controller), preloaded into the program
 * with LD_PRELOAD. Mono's SerialPort.Open sets the modem lines (DTR, RTS), which a
 * pseudo-terminal refuses with ENOTTY. Those four requests succeed here on a pseudo-terminal;
 * every other call goes on to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    char *name;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) {
        name = ttyname(fd);
        if (name != NULL && strncmp(name, "/dev/pts/", 9) == 0) {
            if (request == TIOCMGET)
                *(int *)arg = 0;
            return 0;
        }
    }
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}
