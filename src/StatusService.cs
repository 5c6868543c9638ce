/*
 * Pages through a patient's statuses from the status repository. FetchStatussen is the first page:
 * 50 entries with no skip token. LoadMore turns the caller's skip token into UTF-8 bytes and
 * gzip-compresses and Base64-encodes them into the PaginatedRequest. It then throws
 * ServiceException on a repository error or returns the page.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using DorneNo.Repositories.JsonRepositories;

namespace DorneNo.Services
{
    public class StatusService : IStatusService
    {
        private readonly IStatusRepository _statusRepository;

        public StatusService(IStatusRepository statusRepository)
        {
            _statusRepository = statusRepository;
        }

        public Task<PagedResult<FullStatus>> FetchStatussen(string patientssin)
        {
            return LoadMore(patientssin, 50, null);
        }

        public async Task<PagedResult<FullStatus>> LoadMore(string patientssin, int maxResults, string idsToSkip)
        {
            var request = new PaginatedRequest(maxResults);
            // Null, empty or whitespace-only tokens are treated as no token, so IdsToSkip stays
            // unset.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var bytes = Encoding.UTF8.GetBytes(idsToSkip);
                using (var msi = new MemoryStream())
                {
                    // Disposing the compressor before ToArray flushes the gzip footer into msi.
                    // Without that, the encoded token would be incomplete.
                    using (var gs = new GZipStream(msi, CompressionMode.Compress))
                    {
                        gs.Write(bytes, 0, bytes.Length);
                    }

                    request.IdsToSkip = System.Convert.ToBase64String(msi.ToArray());
                }
            }


            var result = await _statusRepository.FetchStatussen(patientssin,request).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }
    }
}
