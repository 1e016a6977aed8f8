/*
 * Part of the stand-in CHDU device (stubs/chdu-device). LD_PRELOAD shim for programs that open a
 * pseudo-terminal as a serial port: Mono's SerialPort sets the modem lines with TIOCMGET/TIOCMSET/
 * TIOCMBIS/TIOCMBIC, which a pseudo-terminal refuses. When the real call fails, these four answer
 * success (TIOCMGET reports DSR, CTS and CD set). Every other call goes to the real ioctl unchanged.
 * Build: gcc -shared -fPIC -o chdu-pty-shim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...) = 0;
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET && arg)
			*(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
		return 0;
	}
	return result;
}
