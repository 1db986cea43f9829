/*
 * Defines a two-member enum for choosing the current-user or local-machine registry root.
 */
using Microsoft.Win32;
namespace Optimizer
{
    /// <summary>
    /// Inside the Optimizer namespace, this type takes precedence over
    /// Microsoft.Win32.RegistryHive, which has the same name.
    /// </summary>
    enum RegistryHive
    {
        CurrentUser,
        LocalMachine
    }
}
