/*
 * Fetches a patient's MedicatieOverview and, in a separate call, the MedicatieSchema whose Pdf
 * member holds bytes.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IMedicatieRepository
    {
        Task<Result<MedicatieOverview>> FetchMedicatie(string patientssin);
        Task<Result<MedicatieSchema>> FetchMedicatieSchemaPdf(string patientSsin);
    }
}
