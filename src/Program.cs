/*
 * Runs the app as a single instance: a later launch broadcasts a show or quit message to the
 * running copy and exits, otherwise the form starts under a message loop.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        bool quitRequested = args.Any(a => a == "--quit");

        bool createdNew;
        // The mutex stays owned until Main returns, so any later launch sees createdNew false.
        using (var mutex = new Mutex(true, "MelteTia.MoonDim.SingleInstance", out createdNew))
        {
            if (!createdNew)
            {
                uint msgId = Native.RegisterWindowMessage(
                    quitRequested ? "MelteTia.MoonDim.Quit" : "MelteTia.MoonDim.Show");
                Native.PostMessage(Native.HWND_BROADCAST, msgId, IntPtr.Zero, IntPtr.Zero);
                return;
            }

            // With no running instance, --quit has nothing to stop.
            if (quitRequested)
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool startInTray = args.Any(a => a == "--tray");
            MainForm form = new MainForm(startInTray);
            // The context has no main form, so closing the form does not end the loop; KeepAlive
            // keeps the form reachable until Run returns.
            Application.Run(new ApplicationContext());
            GC.KeepAlive(form);
        }
    }
}
