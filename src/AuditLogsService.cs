/*
 * Pages through audit log entries, filtered by an optional date range, a break-the-glass flag, a
 * tab and a search id. FetchAuditLogs starts with a page size of 5, unlike the 50 used by the
 * other list services, and passes its filters unchanged to LoadMore. LoadMore compresses any skip
 * token the same way as the other services, forwards the filters and the request to the
 * repository, and turns an error result into ServiceException.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using System;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class AuditLogsService : IAuditLogsService
    {
        private readonly IAuditLogsRepository _auditLogsRepository;

        public AuditLogsService(IAuditLogsRepository auditLogsRepository)
        {
            _auditLogsRepository = auditLogsRepository;
        }

        public Task<PagedResult<AuditLog>> FetchAuditLogs(DateTime? fromdate = null, DateTime? toDate = null, bool? onlyShowBreakTheGlass = false,
            AuditTabsEnum tab = AuditTabsEnum.ForMe, string searchId = "")
            => LoadMore(5, null, fromdate, toDate, onlyShowBreakTheGlass, tab, searchId);

        /// <summary>
        /// Filter arguments go to the repository untouched, so null dates, the default ForMe tab
        /// and an empty searchId reach it exactly as given.
        /// </summary>
        public async Task<PagedResult<AuditLog>> LoadMore(int maxResults, string idsToSkip, DateTime? fromdate = null, DateTime? toDate = null, bool? onlyShowBreakTheGlass = false,
            AuditTabsEnum tab = AuditTabsEnum.ForMe, string searchId = "")
        {
            var request = new PaginatedRequest(maxResults);
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = System.Text.Encoding.UTF8.GetBytes(idsToSkip);
                using (var memoryStream = new System.IO.MemoryStream())
                {
                    using (var gzipStream = new System.IO.Compression.GZipStream(memoryStream, System.IO.Compression.CompressionMode.Compress))
                        gzipStream.Write(data, 0, data.Length);
                    // ToArray is called after the gzip stream is disposed so that the compressed
                    // bytes are complete.
                    request.IdsToSkip = Convert.ToBase64String(memoryStream.ToArray());
                }
            }

            var response = await _auditLogsRepository.FetchAuditLogs(fromdate, toDate, onlyShowBreakTheGlass, request, tab, searchId).ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
