/*
 * One account's window in the host's menu window, with the plugin form filling it.
 */
using System.Windows.Forms;

namespace Obsalin;

public class FrmTemplate : Form
{
    public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
    {
        MdiParent = frmMenu;
        Text = account.Name;
        frmPlugin.TopLevel = false;
        frmPlugin.FormBorderStyle = FormBorderStyle.None;
        frmPlugin.Dock = DockStyle.Fill;
        Controls.Add(frmPlugin);
        frmPlugin.Visible = true;
    }
}
