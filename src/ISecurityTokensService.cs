/*
 * Declares administration of division consumers and their access tokens: adding, listing and
 * removing each by id, with consumers also paged through a count and skip ids.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface ISecurityTokensService
    {
        /// <summary>
        /// Adding a token returns an AccessTokens object; the other add and remove calls return
        /// only a success flag.
        /// </summary>
        Task<AccessTokens> AddAccessToken(DivisionConsumer divisionConsumer);
        Task<bool> AddDivisionConsumer(DivisionConsumer divisionConsumer);
        Task<PagedResult<DivisionConsumer>> FetchAllDivisionConsumers();
        Task<List<AccessTokens>> GetAllAccessTokens();
        Task<PagedResult<DivisionConsumer>> LoadMoreDivisionConsumers(int maxResults, string idsToSkip);
        Task<bool> RemoveAccessToken(string tokenId);
        Task<bool> RemoveDivisionConsumer(string DivisionId);
    }
}
