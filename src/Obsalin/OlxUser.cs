/*
 * Wraps a user record from the site, whose fields sit under data.
 */
namespace Obsalin;

public class OlxUser
{
    public OlxUserData data { get; set; }
}
