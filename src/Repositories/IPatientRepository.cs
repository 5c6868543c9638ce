/*
 * Searches FullPatient and MijnTvpPatient records by a query string, fetches MijnTvpPatient
 * records without a query, and pages FullPatient entries by an outCare flag through a
 * PaginatedRequest.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Model.MijnTvp;

namespace DorneNo.Repositories
{
    public interface IPatientRepository
    {
        Task<Result<FullPatient[]>> SearchPatients(string searchQuery);
        Task<Result<MijnTvpPatient[]>> SearchMijnTvpPatients(string searchQuery);
        Task<Result<MijnTvpPatient[]>> FetchAllMijnTvpPatients();
        Task<Result<PagedResult<FullPatient>>> PatientsList(bool outCare, PaginatedRequest request);
    }
}
