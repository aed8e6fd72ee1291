/* Stand-in for user32.dll, the Windows API that frm_write.CaretPos calls.
   Mono loads libuser32.so beside the exe: no foreground window is known here, so CaretPos returns its empty point. */
void *GetForegroundWindow(void) { return 0; }
