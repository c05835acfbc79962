/*
 * A seller's fields as the site's JSON names them.
 */
namespace Obsalin;

public class OlxUserData
{
    public string name { get; set; }
    public string phone { get; set; }
}
