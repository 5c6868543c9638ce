/*
 * Declares administrator operations: a first-page fetch, paging through LoadMore with a page size
 * and a skip token, adding, and removing by id.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Services
{
    public interface IAdministratorService
    {
        Task<PagedResult<Administrator>> FetchAdministrator();
        Task<PagedResult<Administrator>> LoadMore(int maxResults, string idsToSkip);
        Task<Result> AddAministrator(AddAdministratorModel administrator);
        Task<bool> RemoveAministrator(string adminId);
    }
}
