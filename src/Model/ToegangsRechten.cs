/*
 * Declares no members; IToegangsRechtenRepository.UpdateToegangsRechten takes one as its argument.
 */
namespace DorneNo.Model
{
    public class ToegangsRechten
    {
    }
}
