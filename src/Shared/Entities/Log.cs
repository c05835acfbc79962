/*
 * One line of a run's log.
 */
namespace Shared.Entities;

public class Log
{
    public string Message { get; set; }
}
