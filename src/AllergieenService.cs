/*
 * Pages through a patient's allergies, either the current ones or the historical ones.
 * FetchAllergieen requests the first 50 entries. LoadMore takes a skip token from an earlier page,
 * gzip-compresses it, Base64-encodes it into the PaginatedRequest, and then calls the current or
 * the historical repository method depending on onlyCurrent. Repository errors surface as
 * ServiceException.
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
    public class AllergieenService : IAllergieenService
    {
        private readonly IAllergieenRepository _allergieenRepository;

        public AllergieenService(IAllergieenRepository allergieenRepository)
        {
            _allergieenRepository = allergieenRepository;
        }

        public Task<PagedResult<Allergie>> FetchAllergieen(string patientssin, bool enkelActuele = true)
          => LoadMore(patientssin, 50, null, enkelActuele);

        public async Task<PagedResult<Allergie>> LoadMore(string patientssin, int maxResults, string idsToSkip, bool onlyCurrent = true)
        {
            Result<PagedResult<Allergie>> response;
            var request = new PaginatedRequest(maxResults);
            // A null or whitespace-only token means no skip list is sent.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = Encoding.UTF8.GetBytes(idsToSkip);
                using (var output = new MemoryStream())
                {
                    using (var gzip = new GZipStream(output, CompressionMode.Compress))
                        gzip.Write(data, 0, data.Length);
                    // The token is read only after the inner GZipStream is disposed, because
                    // disposal flushes the final compressed block and trailer.
                    request.IdsToSkip = Convert.ToBase64String(output.ToArray());
                }
            }

            // True, the default, selects FetchCurrentAllergies and false selects
            // FetchHistoricalAllergies; both receive the same request.
            if (onlyCurrent)
            {
                response = await _allergieenRepository.FetchCurrentAllergies(patientssin, request)
                                                       .ConfigureAwait(false);
            }
            else
            {
                response = await _allergieenRepository.FetchHistoricalAllergies(patientssin, request)
                                                      .ConfigureAwait(false);
            }

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
