/* Stand-in for Windows' kernel32.dll on Linux: built by the build with gcc into an ELF file named
   kernel32.dll beside each program and test host, so the parts' DllImport("kernel32.dll") calls
   resolve. Only the entry points the parts call. */

/* The system's default language: English (United States). */
unsigned short GetSystemDefaultLangID(void)
{
    return 0x0409;
}
