/*
 * Numbered launch-check states: disconnected, login and new version.
 */
namespace Alridor.Activities
{
    internal enum CheckConnectionState
    {
        disconnect = 1,
        login = 2,
        newversion = 3
    }
}
