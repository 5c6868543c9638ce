/*
 * Declares no members; IDepartementRepository.FetchDepartementContact returns one per patient
 * SSIN.
 */
namespace DorneNo.Model
{
    public class DepartementOverview
    {
    }
}
