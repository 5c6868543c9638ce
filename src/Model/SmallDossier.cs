/*
 * Declares no members; IZorgRepository.FetchWondzorgDossiers returns a list per TypeZorgDossier.
 */
namespace DorneNo.Model
{
    public class SmallDossier
    {
    }
}
