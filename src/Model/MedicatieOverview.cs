/*
 * Declares no members; IMedicatieRepository.FetchMedicatie returns one per patient SSIN.
 */
namespace DorneNo.Model
{
    public class MedicatieOverview
    {
    }
}
