/*
 * Declares no members; IDivisieRepository.GetDivisions returns a list of them.
 */
namespace DorneNo.Model
{
    public class FullDivisionName
    {
    }
}
