/*
 * Pages break-the-glass details within an optional date range, and files a new request for one
 * SSIN with a reason string, answered by a bare Result.
 */
using System;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IBreakTheGlassRepository
    {
        Task<Result<PagedResult<ConsumerBreakTheGlassDetail>>> FetchBreakTheGlass(DateTime? fromDate, DateTime? toDate, PaginatedRequest request);
        Task<Result> RequestBreakTheGlass(string ssin, string reason);
    }
}
