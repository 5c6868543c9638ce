/*
 * Declares no members; IZorgRepository.FetchZorgParameters returns a list per dossier id.
 */
namespace DorneNo.Model
{
    public class ParameterTypeList
    {
    }
}
