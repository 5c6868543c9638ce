/*
 * Declares no members; ICheckAliveRepository.FetchCheckAlive returns one per division string.
 */
namespace DorneNo.Model
{
    public class CheckAlive
    {
    }
}
