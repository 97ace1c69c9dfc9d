using System;
using System.Windows.Forms;

internal partial class CMessageHandler
{
    /// <summary>
    /// Shows the failure in a message box, with the address it concerns where there is one.
    /// </summary>
    public void callFailureMessageBox(Exception e, string address)
    {
        string text = e.Message;
        if (!string.IsNullOrEmpty(address))
        {
            text = address + ": " + text;
        }
        MessageBox.Show(text, "Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
