/*
 * Pages a patient's FullProfiel entries through FetchKatzAndWeckx, with a PaginatedRequest giving
 * count and skip-list.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IProfielRepository
    {
        Task<Result<PagedResult<FullProfiel>>> FetchKatzAndWeckx(string patientssin, PaginatedRequest request);
    }
}
