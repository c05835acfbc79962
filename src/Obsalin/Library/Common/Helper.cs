/*
 * Reads a JSON document from an address into the given type.
 */
using Newtonsoft.Json;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Obsalin.Library.Common;

public static class Helper
{
    public static async Task<T> GetJson<T>(string url)
    {
        using var web = new WebClient { Encoding = Encoding.UTF8 };
        return JsonConvert.DeserializeObject<T>(await web.DownloadStringTaskAsync(url));
    }
}
