/*
 * Tells whether the process runs elevated. Only Windows has the notion; elsewhere the answer is no.
 */
using System.Security.Principal;

namespace AnywhereWinUI.Helpers;

public static class AdminHelper
{
    public static bool IsAdministrator()
    {
        if (!OperatingSystem.IsWindows()) return false;
        using var identity = WindowsIdentity.GetCurrent();
        return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
    }
}
