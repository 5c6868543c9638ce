/*
 * Declares no members; IZorgRepository.FetchZorgTimeParameters returns a list per dossier id.
 */
namespace DorneNo.Model
{
    public class FullTIMEParameter
    {
    }
}
