/*
 * Handles access tokens and division consumers: lists, adds and removes tokens, where adding a
 * token takes a DivisionConsumer, and pages, adds and removes division consumers, each removal
 * keyed by a string id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface ISecurityTokensRepository
    {
        Task<Result<List<AccessTokens>>> FetchAllAccessTokens();
        Task<Result<AccessTokens>> AddAccessToken(DivisionConsumer divisionConsumer);
        Task<Result> RemoveAccessToken(string tokenId);
        Task<Result<PagedResult<DivisionConsumer>>> FetchAllDivisionConsumers(PaginatedRequest request);
        Task<Result> AddDivisionConsumer(DivisionConsumer divisionConsumer);
        Task<Result> RemoveDivisionConsumer(string divisionId);
    }
}
