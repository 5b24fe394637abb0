/*
 * Declares Win32 imports for finding windows, sending messages and allocating local memory, and
 * builds two helpers on them: one finds a process's main window by name, the other sends a window
 * a string through WM_COPYDATA. SendCopyData allocates an unmanaged buffer, records it in a
 * CopyDataStruct, sends it synchronously and frees it through the struct's Dispose. WindowMessage
 * mirrors the native MSG record so that PeekMessage can fill it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>Win32 interop helpers for locating windows and exchanging messages</summary>
public sealed class NativeMethods
{
    [DllImport("User32.dll", EntryPoint = "FindWindow")]
    public static extern int FindWindow(string className, string windowName);

    [DllImport("User32.dll", EntryPoint = "FindWindowEx")]
    public static extern int FindWindowEx(int parent, int childAfter, string className, string windowName);

    [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
    public static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

    [DllImport("User32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(int hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPStr)] string lParam);

    [DllImport("User32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(int hWnd, int msg, int wParam, int lParam);

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    public static extern int SendMessage(int hWnd, int msg, int wParam, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CopyDataStruct lParam);

    [DllImport("kernel32.dll", EntryPoint = "LocalAlloc", SetLastError = true)]
    public static extern IntPtr LocalAlloc(int flags, int size);

    [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
    public static extern IntPtr LocalFree(IntPtr memory);

    [DllImport("User32.dll", EntryPoint = "PeekMessage", CharSet = CharSet.Auto)]
    [SuppressUnmanagedCodeSecurity]
    public static extern bool PeekMessage(out WindowMessage message, IntPtr hWnd, uint filterMin, uint filterMax, uint removeFlags);

    public NativeMethods()
    {
    }

    /// <summary>Finds the main window handle of the first process with the given name</summary>
    /// <param name="processName">Process name, compared case-insensitively</param>
    /// <returns>The main window handle, or IntPtr.Zero if no process matches</returns>
    public static IntPtr FindProcessMainWindow(string processName)
    {
        // Processes are scanned in the order GetProcesses returns them, and the scan stops at the
        // first name match, so when several instances run only one is chosen. Its MainWindowHandle
        // can itself be IntPtr.Zero when that process has no main window, which a caller cannot
        // tell apart from no match.
        Process[] processes = Process.GetProcesses();
        foreach (Process process in processes)
        {
            if (process.ProcessName.ToUpper() == processName.ToUpper())
            {
                return process.MainWindowHandle;
            }
        }
        return IntPtr.Zero;
    }

    /// <summary>Sends a string to another window through WM_COPYDATA</summary>
    /// <param name="hWnd">Target window handle</param>
    /// <param name="text">Text to send</param>
    /// <returns>Always true</returns>
    public static bool SendCopyData(IntPtr hWnd, string text)
    {
        CopyDataStruct data = default(CopyDataStruct);
        try
        {
            // Byte count for the UTF-16 text plus one terminating char; for "abc" this is (3 + 1)
            // * 2 = 8 bytes.
            data.cbData = (text.Length + 1) * 2;
            // Flag 64 asks LocalAlloc for zero-filled memory, so the last two bytes, which
            // Marshal.Copy never writes, stay zero and end the string.
            data.lpData = LocalAlloc(64, data.cbData);
            Marshal.Copy(text.ToCharArray(), 0, data.lpData, text.Length);
            // dwData travels to the receiver unchanged alongside the buffer.
            data.dwData = (IntPtr)1;
            // 74 is WM_COPYDATA. SendMessage returns only after the target window has handled the
            // message, so the buffer can be freed immediately afterward in the finally block.
            SendMessage(hWnd, 74, IntPtr.Zero, ref data);
        }
        finally
        {
            // This runs even if allocation or copying throws, and Dispose skips the free when
            // lpData was never set.
            data.Dispose();
        }
        return true;
    }

    /// <summary>WM_COPYDATA payload that frees its unmanaged buffer on dispose</summary>
    public struct CopyDataStruct : IDisposable
    {
        /// <summary>
        /// Field order and types follow the native COPYDATASTRUCT layout, which the receiving
        /// window reads directly.
        /// </summary>
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;

        public void Dispose()
        {
            if (lpData != IntPtr.Zero)
            {
                LocalFree(lpData);
                // Zeroing the pointer makes a second Dispose on the same variable do nothing
                // instead of freeing the memory twice.
                lpData = IntPtr.Zero;
            }
        }
    }

    /// <summary>Native MSG structure</summary>
    public struct WindowMessage
    {
        /// <summary>
        /// Fields follow the native MSG order, and Point holds two ints that match the native POINT
        /// cursor position.
        /// </summary>
        public IntPtr Hwnd;
        public uint Message;
        public IntPtr WParam;
        public IntPtr LParam;
        public uint Time;
        public Point Position;
    }
}
