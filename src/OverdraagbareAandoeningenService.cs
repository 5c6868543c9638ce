/*
 * Pages through a patient's transmittable diseases, either the current ones or the historical
 * ones. FetchTransmittableDiseases requests the first 50 through LoadMore. LoadMore
 * gzip-compresses a skip token from a previous page, Base64-encodes it into the PaginatedRequest,
 * and then chooses the current or historical repository call based on onlyCurrent. An error result
 * from either call becomes ServiceException.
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
    public class OverdraagbareAandoeningenService : IOverdraagbareAandoeningenService
    {
        private readonly IOverdraagbareAandoeningenRepository _overdraagbareAandoeningenRepository;

        public OverdraagbareAandoeningenService(IOverdraagbareAandoeningenRepository overdraagbareAandoeningenRepository)
        {
            _overdraagbareAandoeningenRepository = overdraagbareAandoeningenRepository;
        }

        public Task<PagedResult<Aandoening>> FetchTransmittableDiseases(string patientssin, bool enkelActuele = true)
          => LoadMore(patientssin, 50, null, enkelActuele);

        public async Task<PagedResult<Aandoening>> LoadMore(string patientssin, int maxResults, string idsToSkip, bool onlyCurrent = true)
        {
            Result<PagedResult<Aandoening>> response;
            var request = new PaginatedRequest(maxResults);
            // A null or whitespace token leaves IdsToSkip unset, which the first-page call relies
            // on.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = Encoding.UTF8.GetBytes(idsToSkip);
                using (var memoryStream = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                        gzipStream.Write(data, 0, data.Length);
                    // The token is read after the gzip stream is disposed, so the compressed bytes
                    // include the trailer.
                    request.IdsToSkip = Convert.ToBase64String(memoryStream.ToArray());
                }
            }

            // The default, true, selects the current list. The historical call receives the
            // identical request, so paging tokens are passed to both in the same way.
            if (onlyCurrent)
            {
                response = await _overdraagbareAandoeningenRepository.FetchCurrentTransmittableDiseases(patientssin, request)
                                                       .ConfigureAwait(false);
            }
            else
            {
                response = await _overdraagbareAandoeningenRepository.FetchHistoricalTransmittableDiseases(patientssin, request)
                                                      .ConfigureAwait(false);
            }

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
