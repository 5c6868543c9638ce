/*
 * Pages administrators through a PaginatedRequest and adds or removes one; adding and removing
 * report only success or an error message as a bare Result.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IAdministratorRepository
    {
        Task<Result<PagedResult<Administrator>>> FetchAdministrators(PaginatedRequest request);
        Task<Result> AddAdministrator(AddAdministratorModel administrator);
        Task<Result> RemoveAdministrator(string adminId);
    }
}
