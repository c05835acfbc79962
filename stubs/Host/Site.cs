/*
 * Stand-in for chotot.com: serves the ads and sellers of site.json, beside the program, on a
 * loopback address. /ads?q=K&page=N lists the ads whose title holds K, two to a page;
 * /users/{id} gives that seller under data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Host;

public static class Site
{
    public static string Start(string url)
    {
        var site = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.json")));
        var listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        Task.Run(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                var query = context.Request.QueryString;
                var path = context.Request.Url.AbsolutePath;
                object body = path.StartsWith("/users/")
                    ? new { data = site["users"][path.Substring(7)] }
                    : site["ads"].Where(ad => ((string)ad["title"]).IndexOf(query["q"], StringComparison.OrdinalIgnoreCase) >= 0)
                        .Skip(2 * (int.Parse(query["page"]) - 1)).Take(2);
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        });
        return url;
    }
}
