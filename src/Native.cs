/*
 * Declares user32 calls for registering named messages and posting them, plus the handle that
 * broadcasts to all top-level windows.
 */
using System;
using System.Runtime.InteropServices;

static class Native
{
    public static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern uint RegisterWindowMessage(string lpString);

    [DllImport("user32.dll")]
    public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
}
