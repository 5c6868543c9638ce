/*
 * Declares no members; IZorgRepository.FetchZorgBehandeling returns one per dossier id.
 */
namespace DorneNo.Model
{
    public class FullBehandeling
    {
    }
}
