/*
 * Native console calls plus a helper that routes trace output to a console.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Common
{
    class Win32
    {
        [DllImport("kernel32.dll", EntryPoint = "AttachConsole")]
        public static extern bool AttachConsole(int dwProcessId);

        [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
        public static extern bool AllocConsole();

        /// <summary>
        /// Calls are removed unless TRACE is defined; when kept, it opens a new console window and
        /// sends Trace output to its standard output.
        /// </summary>
        [Conditional("TRACE")]
        public static void InitTrace()
        {
            Win32.AllocConsole();
            Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
        }
    }
}
