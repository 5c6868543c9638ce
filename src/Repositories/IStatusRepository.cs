/*
 * Pages a patient's FullStatus entries through FetchStatussen, with a PaginatedRequest giving
 * count and skip-list.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IStatusRepository
    {
        Task<Result<PagedResult<FullStatus>>> FetchStatussen(string patientssin, PaginatedRequest request);
    }
}
