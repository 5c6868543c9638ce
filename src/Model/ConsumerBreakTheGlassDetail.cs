/*
 * Declares no members; IBreakTheGlassRepository.FetchBreakTheGlass returns pages of them.
 */
namespace DorneNo.Model
{
    public class ConsumerBreakTheGlassDetail
    {
    }
}
