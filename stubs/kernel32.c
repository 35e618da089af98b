/*
 * Stand-in for the two functions of the Windows console API (kernel32.dll) that Win32.cs
 * imports; this machine has no kernel32.dll. Built into stubs/libkernel32.so by the Makefile
 * and loaded with LD_PRELOAD, so that Mono finds both names in its own process. A process
 * started here already has its console, so both report success.
 */
int AllocConsole(void)
{
    return 1;
}

int AttachConsole(int dwProcessId)
{
    (void)dwProcessId;
    return 1;
}
