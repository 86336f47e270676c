/* Stand-in for the Windows user32 calls that brilaRio makes, built as libuser32.so, which Mono
   loads for "user32.dll". It moves and shuts down nothing: each request is printed and added to
   user32.log in the current folder. */
#include <stdarg.h>
#include <stdio.h>

static void record(const char *fmt, ...)
{
    char line[256];
    FILE *f;
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line, fmt, ap);
    va_end(ap);
    fputs(line, stderr);
    if ((f = fopen("user32.log", "a"))) {
        fputs(line, f);
        fclose(f);
    }
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    record("SendMessage msg=0x%X wParam=0x%X lParam=0x%X\n", msg, wparam, lparam);
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}

int SetForegroundWindow(void *hwnd)
{
    record("SetForegroundWindow hwnd=%p\n", hwnd);
    return 1;
}

int ExitWindowsEx(int flags, int reason)
{
    record("ExitWindowsEx flags=0x%X reason=0x%X\n", flags, reason);
    return 1;
}
