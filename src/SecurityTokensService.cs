/*
 * Manages access tokens and division consumers through the security tokens repository. The read
 * methods and AddAccessToken throw ServiceException with the repository's error message. The
 * remove calls and AddDivisionConsumer turn an error into false, so their callers see no message.
 * Division consumers are paged: FetchAllDivisionConsumers asks LoadMoreDivisionConsumers for a
 * first page of 50. Later pages pass a skip token that is gzip-compressed and Base64-encoded into
 * the request.
 */
using System.Collections.Generic;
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
    public class SecurityTokensService : ISecurityTokensService
    {
        private readonly ISecurityTokensRepository _securityTokensRepository;

        public SecurityTokensService(ISecurityTokensRepository securityTokensRepository)
        {
            _securityTokensRepository = securityTokensRepository;
        }

        public async Task<List<AccessTokens>> GetAllAccessTokens()
        {
            var result = await _securityTokensRepository.FetchAllAccessTokens().ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        /// <summary>
        /// Unlike the remove calls, a failed add throws, so the caller gets the repository's error
        /// message. On success it returns the repository's AccessTokens content.
        /// </summary>
        public async Task<AccessTokens> AddAccessToken(DivisionConsumer divisionConsumer)
        {
            var result = await _securityTokensRepository.AddAccessToken(divisionConsumer).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        public async Task<bool> RemoveAccessToken(string tokenId)
        {
            // The token id goes to the repository unchanged. Only the error flag of the result is
            // used.
            var result = await _securityTokensRepository.RemoveAccessToken(tokenId).ConfigureAwait(false);

            if (result.HasError)
                return false;

            return true;
        }

        /// <summary>
        /// Despite the name, this returns only one page. Page size 50 with no token starts from the
        /// beginning, and callers continue with LoadMoreDivisionConsumers.
        /// </summary>
        public Task<PagedResult<DivisionConsumer>> FetchAllDivisionConsumers()
        {
            return LoadMoreDivisionConsumers(50, null);
      }


      public async Task<PagedResult<DivisionConsumer>> LoadMoreDivisionConsumers(int maxResults, string idsToSkip)
      {
         var request = new PaginatedRequest(maxResults);
         // Null, empty or whitespace tokens leave IdsToSkip unset, which is what the first-page
         // call relies on.
         if (!string.IsNullOrWhiteSpace(idsToSkip))
         {
            var bytes = Encoding.UTF8.GetBytes(idsToSkip);
            using (var msi = new MemoryStream())
            {
               // The inner using must close before ToArray so that the compressed bytes include
               // the gzip trailer.
               using (var gs = new GZipStream(msi, CompressionMode.Compress))
               {
                  gs.Write(bytes, 0, bytes.Length);
               }

               request.IdsToSkip = System.Convert.ToBase64String(msi.ToArray());
            }
         }


         var result = await _securityTokensRepository.FetchAllDivisionConsumers(request).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }

      /// <summary>
      /// Reports success only as a bool. The repository's content is not returned, and an error
      /// yields false rather than an exception.
      /// </summary>
      public async Task<bool> AddDivisionConsumer(DivisionConsumer divisionConsumer)
        {
            var result = await _securityTokensRepository.AddDivisionConsumer(divisionConsumer).ConfigureAwait(false);

            if (result.HasError)
                return false;

            return true;
        }

        /// <summary>
        /// DivisionId is passed unchanged. A repository error yields false rather than an
        /// exception.
        /// </summary>
        public async Task<bool> RemoveDivisionConsumer(string DivisionId)
        {
            var result = await _securityTokensRepository.RemoveDivisionConsumer(DivisionId).ConfigureAwait(false);

            if (result.HasError)
                return false;

            return true;
        }
    }
}
