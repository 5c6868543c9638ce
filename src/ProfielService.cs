/*
 * Fetches one page of Katz and Weckx profile entries for a patient. The caller's plain skip token
 * is UTF-8 encoded, gzip-compressed and Base64-encoded into the PaginatedRequest, which is then
 * handed to the profile repository. A repository error becomes a ServiceException with the
 * repository's message.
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
    public class ProfielService : IProfielService
    {
        private readonly IProfielRepository _profielRepository;

        public ProfielService(IProfielRepository profielRepository)
        {
            _profielRepository = profielRepository;
        }

        public async Task<PagedResult<FullProfiel>> LoadKatzAndWeckx(string patientssin, int maxResults, string idsToSkip)
        {
            var request = new PaginatedRequest(maxResults);
            // A null or blank idsToSkip sends a first-page request with only maxResults set.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var bytes = Encoding.UTF8.GetBytes(idsToSkip);
                using (var msi = new MemoryStream())
                {
                    // Disposing the GZipStream before msi is read writes the gzip footer. Reading
                    // msi earlier would give a truncated stream.
                    using (var gs = new GZipStream(msi, CompressionMode.Compress))
                    {
                        gs.Write(bytes, 0, bytes.Length);
                    }

                    request.IdsToSkip = System.Convert.ToBase64String(msi.ToArray());
                }
            }


            var loaded = await _profielRepository.FetchKatzAndWeckx(patientssin, request).ConfigureAwait(false);
            if (loaded.HasError)
            {
                throw new ServiceException(loaded.ErrorMessage);
            }
            return loaded.Content;
        }
    }
}
