/*
 * The plugin form: a keyword box, the run's counters and its log. Start collects one run's leads
 * from the site's listing and its sellers; ResetCount zeroes the counters.
 */
using Obsalin.Library.Common;
using Shared.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin;

/// <summary>
/// Start's counters and ad IDs live on Session; Start clears only Session.Targets, so ads recorded
/// in one run still count as updates in later runs, and ResetCount does not change that.
/// </summary>
public class FrmChototCom : Form
{
    public readonly AppSession Session;
    public readonly TextBox TxtKeyword = new TextBox { Dock = DockStyle.Top };
    private readonly Label LblCount = new Label { Dock = DockStyle.Top };
    private readonly ListBox LstLog = new ListBox { Dock = DockStyle.Fill };

    public FrmChototCom(Account account, dynamic frmMenu)
    {
        Session = new AppSession(account.Code, account.Name, new AppSettings());
        // Docking lays out the last control in this list first: the keyword box goes to the top,
        // the counter label below it, and the log list fills what is left.
        Controls.AddRange(new Control[] { LstLog, LblCount, TxtKeyword });
        // Closing the form sets the stop flag, so both loops in Start end at their next check.
        FormClosed += (sender, e) => Session.IsStopScroll = true;
        ShowCount();
    }

    private void ShowCount()
    {
        LblCount.Text = $"Insert {Session.JmlInsert}  Update {Session.JmlUpdate}  Skip {Session.JmlIgnored}";
    }

    public async Task Start()
    {
        // CHOTOT_URL overrides the site address; without it the public site is used.
        var site = Environment.GetEnvironmentVariable("CHOTOT_URL") ?? "https://www.chotot.com";
        var s = Session;
        s.IsProcessing = true;
        s.IsStopScroll = false;
        s.Targets.Clear();
        s.SearchKeyword = TxtKeyword.Text;
        var results = new List<Lead>();
        var logs = new List<Log>();
        // Paging ends when Targets reaches TargetLimit, the stop flag is set, or a page comes back
        // empty; afterwards Page is one past the last page read. With a limit of 5 and two ads per
        // page, pages 1 and 2 add two each and page 3 adds one.
        for (s.Page = 1; s.Targets.Count < s.TargetLimit && !s.IsStopScroll; s.Page++)
        {
            var ads = await Helper.GetJson<List<LeadTarget>>($"{site}/ads?q={Uri.EscapeDataString(s.SearchKeyword)}&page={s.Page}");
            if (ads.Count == 0)
                break;
            // Take trims the last page so Targets never exceeds TargetLimit.
            s.Targets.AddRange(ads.Take(s.TargetLimit - s.Targets.Count));
        }
        // The stop flag is checked before each seller, so stopping keeps the counts and leads
        // gathered so far.
        foreach (var target in s.Targets.TakeWhile(t => !s.IsStopScroll))
        {
            // One request per ad, so a seller with several ads is fetched once for each.
            var user = (await Helper.GetJson<OlxUser>($"{site}/users/{target.UserId}")).data;
            // A seller without a phone, when phones are required, is only counted as skipped: no
            // lead, and the ad ID is not recorded.
            if (s.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.phone))
                s.JmlIgnored++;
            else
            {
                // Lookup is by ad ID, while the lead carries the seller ID; an ad seen before
                // counts as an update and still yields a lead.
                if (s.ListIds.Contains(target.Id))
                    s.JmlUpdate++;
                else
                {
                    s.ListIds.Add(target.Id);
                    s.JmlInsert++;
                }
                results.Add(new Lead { Id = target.UserId, Name = user.name, Phone = user.phone });
            }
            s.LastProcess = $"{user.name} {user.phone}: {target.Title}";
            logs.Add(new Log { Message = s.LastProcess });
            LstLog.Items.Add(s.LastProcess);
            ShowCount();
        }
        // Results and logs reach the session once, after the loop, including when a stop cut the
        // run short.
        s.SetData(results, logs);
        s.IsProcessing = false;
    }

    public void ResetCount()
    {
        // Only the counters are zeroed; the recorded ad IDs remain.
        Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
        ShowCount();
    }
}
