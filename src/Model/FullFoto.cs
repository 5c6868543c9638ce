/*
 * Declares no members; IZorgRepository.FetchZorgFotos returns a list per dossier id.
 */
namespace DorneNo.Model
{
    public class FullFoto
    {
    }
}
