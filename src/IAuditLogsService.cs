/*
 * Declares paged audit log retrieval filtered by an optional date range, an optional
 * break-the-glass flag, a tab and a search id.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Services
{
    public interface IAuditLogsService
    {
        Task<PagedResult<AuditLog>> FetchAuditLogs(System.DateTime? fromdate, System.DateTime? toDate,
            bool? onlyShowBreakTheGlass, AuditTabsEnum tab, string searchId);
        /// <summary>
        /// Takes the same filters as FetchAuditLogs, plus a page size and a skip token.
        /// </summary>
        Task<PagedResult<AuditLog>> LoadMore(int maxResults, string idsToSkip, System.DateTime? fromdate,
                       System.DateTime? toDate, bool? onlyShowBreakTheGlass, AuditTabsEnum tab, string searchId);
    }
}
