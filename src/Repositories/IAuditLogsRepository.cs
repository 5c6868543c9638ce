/*
 * Pages audit logs filtered by an optional date range, an optional break-the-glass flag, an
 * AuditTabsEnum tab and a search id string.
 */
using System;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IAuditLogsRepository
    {
        Task<Result<PagedResult<AuditLog>>> FetchAuditLogs(DateTime? fromdate, DateTime? toDate, bool? onlyShowBreakTheGlass, PaginatedRequest request, AuditTabsEnum tab, string searchId);
    }
}
