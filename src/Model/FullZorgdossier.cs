/*
 * Declares no members; IZorgRepository.FetchWondzorgDossier returns one by dossier id.
 */
namespace DorneNo.Model
{
    public class FullZorgdossier
    {
    }
}
