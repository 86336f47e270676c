/* Stand-in for the Windows advapi32 calls that brilaRio makes before ExitWindowsEx, built as
   libadvapi32.so, which Mono loads for "advapi32.dll": a token handle and the shutdown privilege
   that are always granted. */
#include <string.h>
#include <strings.h>

int OpenProcessToken(void *process, int access, void **token)
{
    *token = (void *)1;
    return 1;
}

/* The LUID of SeShutdownPrivilege is 19, as on Windows; other names are unknown. */
int LookupPrivilegeValue(const char *host, const char *name, long long *luid)
{
    if (strcasecmp(name, "SeShutdownPrivilege") != 0)
        return 0;
    *luid = 19;
    return 1;
}

int AdjustTokenPrivileges(void *token, int disableAll, void *newState, int len, void *prev, void *retLen)
{
    return token != 0;
}
