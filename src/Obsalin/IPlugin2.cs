/*
 * What the host program calls on a plugin of one account.
 */
using System.Threading.Tasks;

namespace Obsalin;

public interface IPlugin2
{
    string Name();
    FrmTemplate PluginForm();
    Task Start();
    void Stop();
    void ResetCount();
}
