/*
 * Drives AppPlugin as the host does, against the site stand-in: the host contract, and lead runs
 * with their counters.
 */
using Host;
using Obsalin;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Tests;

public class AppPluginTests
{
    static AppPluginTests()
    {
        // Forms built in tests would otherwise install the WinForms synchronization context, and
        // with no message loop the awaits inside Start could not resume.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        // Start reads the site address from this variable.
        Environment.SetEnvironmentVariable("CHOTOT_URL", Site.Start("http://127.0.0.1:8124"));
    }

    /// <summary>
    /// A null menu leaves the template window without an MDI parent.
    /// </summary>
    private static AppPlugin NewPlugin() => new AppPlugin(new Account { Id = 7, Code = "ACC", Name = "Account" }, null);

    private static async Task Run(AppPlugin plugin)
    {
        await plugin.Start();
        // Polls every 20 ms, at most 500 times (about ten seconds), until the run clears
        // IsProcessing.
        for (var i = 0; plugin.FrmPlugin.Session.IsProcessing && i < 500; i++)
            await Task.Delay(20);
    }

    [Fact]
    public void NamesShowsAndStops()
    {
        var plugin = NewPlugin();
        // Name is expected to begin with the account code and end with its Id.
        Assert.StartsWith("ACC", plugin.Name());
        Assert.EndsWith("7", plugin.Name());
        Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
        plugin.PluginForm().Show();
        plugin.Stop();
        Assert.True(plugin.FrmPlugin.IsDisposed);
        Assert.True(plugin.FrmPlugin.Session.IsStopScroll);
    }

    [Fact]
    public async Task RunsCountAndReset()
    {
        var plugin = NewPlugin();
        var session = plugin.FrmPlugin.Session;
        session.Cfg.IsSaveOnlyHasPhone = true;
        plugin.FrmPlugin.TxtKeyword.Text = "XE";
        await Run(plugin);
        // Three ads match: two sellers with phones are inserted, one without is skipped.
        Assert.Equal((2, 0, 1), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Equal(new[] { "0901234567", "0912345678" }, session.Results.Select(lead => lead.Phone));
        await Run(plugin);
        // The second run meets the same ads; their IDs are already recorded, so the two kept ones
        // become updates and the phoneless one is skipped again.
        Assert.Equal((2, 2, 2), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        plugin.ResetCount();
        Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        session.TargetLimit = 1;
        // With a limit of 1, the first page's Take(1) fills Targets and paging stops.
        await Run(plugin);
        Assert.Single(session.Targets);
    }
}
