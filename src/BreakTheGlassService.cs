/*
 * Lists break-the-glass details for an optional date range and files new break-the-glass requests.
 * Listing starts with 50 entries. LoadMore compresses a skip token from a prior page into the
 * PaginatedRequest and throws ServiceException when the repository reports an error.
 * RequestBreakTheGlass returns the repository's Result task directly, so the caller has to inspect
 * its errors.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class BreakTheGlassService : IBreakTheGlassService
    {
        private readonly IBreakTheGlassRepository _breakTheGlassRepository;

        public BreakTheGlassService(IBreakTheGlassRepository breakTheGlassRepository)
        {
            _breakTheGlassRepository = breakTheGlassRepository;
        }

        public Task<PagedResult<ConsumerBreakTheGlassDetail>> FetchBreakTheGlass(DateTime? fromDate, DateTime? toDate)
            => LoadMore(fromDate, toDate, 50, null);

        public async Task<PagedResult<ConsumerBreakTheGlassDetail>> LoadMore(DateTime? fromDate, DateTime? toDate, int maxResults, string idsToSkip)
        {
            var request = new PaginatedRequest(maxResults);
            // Only a non-blank token is compressed; otherwise the request carries no skip list.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = Encoding.UTF8.GetBytes(idsToSkip);
                using (var memoryStream = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                        gzipStream.Write(data, 0, data.Length);
                    request.IdsToSkip = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            var response = await _breakTheGlassRepository.FetchBreakTheGlass(fromDate, toDate, request).ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
        /// <summary>
        /// The task is not awaited here; the same Task is returned, so any failure inside it
        /// reaches the caller unchanged.
        /// </summary>
        public Task<Result> RequestBreakTheGlass(string ssin, string reason)
        {
            return _breakTheGlassRepository.RequestBreakTheGlass(ssin, reason);
        }

    }
}
