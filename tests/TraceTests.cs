/*
 * Checks that after Win32.InitTrace a Trace.WriteLine reaches Console.Out, by swapping in a
 * StringWriter and restoring the console and trace listeners afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class TraceTests
    {
        [Test]
        public void AfterInitTraceATraceLineReachesTheConsole()
        {
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            // The count lets the finally block remove only the listeners that InitTrace adds, so
            // later tests do not write into the captured writer.
            int listeners = Trace.Listeners.Count;
            try
            {
                Win32.InitTrace();
                Trace.WriteLine("traced line");
                // Flushing pushes any buffered trace text into the writer before it is read.
                Trace.Flush();
            }
            finally
            {
                Console.SetOut(console);
                while (Trace.Listeners.Count > listeners)
                {
                    Trace.Listeners.RemoveAt(listeners);
                }
            }
            StringAssert.Contains("traced line", captured.ToString());
        }
    }
}
