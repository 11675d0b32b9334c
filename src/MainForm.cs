/*
 * Registers two named window messages so another process can broadcast requests to show this
 * window or exit the application; a user's close only hides it.
 */
using System.Windows.Forms;

class MainForm : Form
{
    static readonly int ShowMessage = (int)Native.RegisterWindowMessage("MelteTia.MoonDim.Show");
    static readonly int QuitMessage = (int)Native.RegisterWindowMessage("MelteTia.MoonDim.Quit");

    public MainForm(bool startInTray)
    {
        Text = Application.ProductName;
        // Broadcasts reach only windows that exist, hidden or not.
        CreateHandle();
        if (!startInTray)
            Show();
    }

    protected override void WndProc(ref Message m)
    {
        if (m.Msg == ShowMessage)
            Show();
        else if (m.Msg == QuitMessage)
            Application.Exit();
        base.WndProc(ref m);
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            // Cancelling keeps the window and its handle alive, so later show messages still find
            // it.
            e.Cancel = true;
            Hide();
        }
        base.OnFormClosing(e);
    }
}
