/*
 * One account of the host program, which loads the plugin once for each.
 */
namespace Obsalin;

public class Account
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}
