/*
 * The bytes sent and received on one day, as kept in the traffic history file.
 */
namespace AnywhereWinUI.Models;

public sealed class DayTraffic
{
    public long Upload { get; set; }
    public long Download { get; set; }
}
