/*
 * Stand-in for the host program: serves the site stand-in, opens the menu window with one account's
 * plugin in it, and calls the plugin's Start, ResetCount and Stop from the menu.
 */
using Obsalin;
using System;
using System.Windows.Forms;

namespace Host;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        Environment.SetEnvironmentVariable("CHOTOT_URL", Site.Start("http://127.0.0.1:8123"));
        var menu = new Form { IsMdiContainer = true, Width = 800, Height = 600 };
        IPlugin2 plugin = new AppPlugin(new Account { Id = 1, Code = "ACC", Name = "Account 1" }, menu);
        menu.Text = plugin.Name();
        menu.Menu = new MainMenu(new[]
        {
            new MenuItem("Start", (sender, e) => plugin.Start()),
            new MenuItem("Reset", (sender, e) => plugin.ResetCount()),
            new MenuItem("Stop", (sender, e) => plugin.Stop()),
        });
        plugin.PluginForm().Show();
        Application.Run(menu);
    }
}
