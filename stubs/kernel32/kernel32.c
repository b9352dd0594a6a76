/* Stand-in for the Windows API kernel32!GetSystemDirectory, which Obvilia calls through DllImport("kernel32").
 * Built into libkernel32.so beside Obvilia.exe, where Mono finds it. It writes the path of a real system folder. */
#include <string.h>

void GetSystemDirectory(char *buffer, int count)
{
    const char *system = "/usr/lib";
    if (buffer == 0 || count <= 0)
        return;
    strncpy(buffer, system, count - 1);
    buffer[count - 1] = '\0';
}
