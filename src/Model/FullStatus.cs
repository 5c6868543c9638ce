/*
 * Declares no members; IStatusRepository.FetchStatussen returns pages of them per patient.
 */
namespace DorneNo.Model
{
    public class FullStatus
    {
    }
}
