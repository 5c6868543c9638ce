/*
 * Declares paged status retrieval for a patient: the first page comes from FetchStatussen and
 * later pages from LoadMore with a count and skip ids.
 */
using DorneNo.Model;
using System.Threading.Tasks;
using DorneNo.Model.Common;

namespace DorneNo.Services
{
    public interface IStatusService
    {
        Task<PagedResult<FullStatus>> FetchStatussen(string patientssin);
        Task<PagedResult<FullStatus>> LoadMore(string patientssin, int maxResults, string idsToSkip);
    }
}
