/* Stand-in for the Windows API functions that Program.cs calls through P/Invoke:
 * user32 ShowWindow and SetProcessDPIAware, kernel32 FreeConsole.
 * Under Mono, App.config maps user32.dll and kernel32.dll to this library (libwinapi.so).
 * There is no console window to hide or free and no DPI setting to make, so each call reports success (1). */

int ShowWindow(void *hWnd, int nCmdShow) { (void)hWnd; (void)nCmdShow; return 1; }

int SetProcessDPIAware(void) { return 1; }

int FreeConsole(void) { return 1; }
