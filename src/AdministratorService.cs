/*
 * Fetches, adds and removes administrators through the injected repository. FetchAdministrator
 * asks for a first page of 50 through LoadMore. Later pages pass a skip token back into LoadMore,
 * which gzip-compresses it, Base64-encodes it and sends it to the repository in a
 * PaginatedRequest. A repository error throws ServiceException when fetching, returns false when
 * removing, and comes back unchanged inside the Result when adding.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class AdministratorService : IAdministratorService
    {
        private readonly IAdministratorRepository _administratorRepository;

        public AdministratorService(IAdministratorRepository administratorRepository)
        {
            _administratorRepository = administratorRepository;
        }

        public Task<PagedResult<Administrator>> FetchAdministrator()
            => LoadMore(50, null);

        public async Task<PagedResult<Administrator>> LoadMore(int maxResults, string idsToSkip)
        {
            var request = new PaginatedRequest(maxResults);
            // A null, empty or whitespace token leaves IdsToSkip unset, which is how the first
            // page is requested.
            if (!string.IsNullOrWhiteSpace(idsToSkip))
            {
                var data = Encoding.UTF8.GetBytes(idsToSkip);
                using (var memoryStream = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                        gzipStream.Write(data, 0, data.Length);
                    // Disposing the GZipStream at the end of the inner using writes the gzip
                    // trailer, so ToArray must come after it or the encoded token would be
                    // incomplete.
                    request.IdsToSkip = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            var response = await _administratorRepository.FetchAdministrators(request).ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }

        public async Task<Result> AddAministrator(AddAdministratorModel administrator)
        {
            return await _administratorRepository.AddAdministrator(administrator)
                .ConfigureAwait(false);
        }


        /// <summary>
        /// An error result becomes false instead of an exception, so callers never see the
        /// repository's error message.
        /// </summary>
        public async Task<bool> RemoveAministrator(string adminId)
        {
            var response = await _administratorRepository.RemoveAdministrator(adminId)
                .ConfigureAwait(false);

            if (response.HasError)
                return false;
            return true;
        }
    }
}
