/*
 * Declares patient lookups: text search over full patients and over MijnTvp patients, a full
 * MijnTvp listing, and a paged list taking a count, skip ids and an out-of-care flag.
 */
using DorneNo.Model;
using System.Threading.Tasks;
using DorneNo.Model.Common;
using DorneNo.Model.MijnTvp;

namespace DorneNo.Services
{
    public interface IPatientService
    {
        Task<FullPatient[]> SearchPatients(string searchQuery);
        Task<MijnTvpPatient[]> SearchMijnTvpPatients(string searchQuery);
        Task<MijnTvpPatient[]> FetchAllMijnTvpPatients();
        Task<PagedResult<FullPatient>> PatientsList(int maxResults, string idsToSkip, bool outCare);
    }
}
