/*
 * An ad found in the site's listing, with the seller who posted it.
 */
namespace Shared.Entities;

public class LeadTarget
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string UserId { get; set; }
}
