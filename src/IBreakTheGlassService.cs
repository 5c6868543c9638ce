/*
 * Declares paged listing of break-the-glass details over an optional date range, continued through
 * LoadMore, and a request call that takes a ssin and a reason and returns a Result.
 */
using System;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Services
{
    public interface IBreakTheGlassService
    {
        Task<PagedResult<ConsumerBreakTheGlassDetail>> FetchBreakTheGlass(System.DateTime? fromDate, System.DateTime? toDate);
        Task<PagedResult<ConsumerBreakTheGlassDetail>> LoadMore(System.DateTime? fromDate, System.DateTime? toDate, int maxResults, string idsToSkip);
        Task<Result> RequestBreakTheGlass(string ssin, string reason);
    }
}
