/*
 * Declares no members; IProfielRepository.FetchKatzAndWeckx returns pages of them.
 */
namespace DorneNo.Model
{
    public class FullProfiel
    {
    }
}
