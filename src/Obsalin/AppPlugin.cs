/*
 * Exposes one account's plugin form and its template window through the host's plugin interface,
 * and passes start, stop and counter resets on to the plugin form.
 */
namespace Obsalin
{
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmTemplate FrmTemplate;
        public readonly FrmChototCom FrmPlugin;

        /// <summary>
        /// The plugin form is created first because the template window takes it as an argument.
        /// </summary>
        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmChototCom(account, frmMenu);
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // SERT decodes the separator between code and id at run time.
            return Account.Code + Module1.SERT("ᨄ", 663951913) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }



        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
