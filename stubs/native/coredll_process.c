/* coredll.dll stand-in, ending a process (OpenProcess, TerminateProcess, CloseHandle), as the
 * dial tool ends GprsTool_Mfc.exe. Not the device: the process handle is this machine's process id
 * (from toolhelp.c's list), and TerminateProcess ends that process. */
#include "device.h"
#include <signal.h>
#include <sys/types.h>

void *OpenProcess(int access, int inherit, int pid)
{
    (void)access; (void)inherit;
    return (void *)(long)pid;
}

int TerminateProcess(void *process, unsigned int code)
{
    (void)code;
    if ((long)process <= 0) return 0;
    return kill((pid_t)(long)process, SIGKILL) == 0;
}

int CloseHandle(void *handle)
{
    (void)handle;
    return 1;
}
