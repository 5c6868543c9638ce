/*
 * Declares no members; IZorgRepository.FetchZorgDocumenten returns a list per dossier id.
 */
namespace DorneNo.Model
{
    public class FullVerslag
    {
    }
}
