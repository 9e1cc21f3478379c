/* Stand-in for the Windows API user32.dll, which Mono looks up as libuser32.so beside the exe.
 * Only ShowWindow, which frmMain calls on c2tran's window; there are no windows to show here, so
 * it returns 0, as ShowWindow does for a window that was hidden before. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}
