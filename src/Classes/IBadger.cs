/*
 * Implemented by Badge, whose executeBadge broadcasts the count for the launcher icon.
 */
namespace Alridor.Classes
{
    public interface IBadger
    {
        void executeBadge(int count);
    }
}
