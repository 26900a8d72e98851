/*
 * Stand-in for the serial port's modem lines and the transmitter that its DTR line keys.
 * Loaded with LD_PRELOAD (see start.sh). Where the device has no modem lines, as a
 * pseudo-terminal has none, it answers TIOCMGET and TIOCMSET itself, and writes each change
 * of DTR to the file named by CW_DTR_LOG, one line each: "<seconds> 1" when the key goes
 * down, "<seconds> 0" when it comes up, seconds on the monotonic clock.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <time.h>

static int modemLines;

static void logDtr(int down)
{
    const char *path = getenv("CW_DTR_LOG");
    struct timespec now;
    FILE *log;

    if (path == NULL || (log = fopen(path, "a")) == NULL)
        return;
    clock_gettime(CLOCK_MONOTONIC, &now);
    fprintf(log, "%ld.%06ld %d\n", (long)now.tv_sec, now.tv_nsec / 1000, down);
    fclose(log);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, void *);
    va_list args;
    int *lines;
    int result;

    va_start(args, request);
    lines = va_arg(args, int *);
    va_end(args);
    if (realIoctl == NULL)
        realIoctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = realIoctl(fd, request, lines);
    if (result == -1 && errno == ENOTTY && request == TIOCMGET)
    {
        *lines = modemLines;
        return 0;
    }
    if (result == -1 && errno == ENOTTY && request == TIOCMSET)
    {
        if ((modemLines ^ *lines) & TIOCM_DTR)
            logDtr((*lines & TIOCM_DTR) != 0);
        modemLines = *lines;
        return 0;
    }
    return result;
}
