/*
 * Declares paged allergy retrieval for one patient. Both methods default to current entries only,
 * and LoadMore also takes a page size and a skip token.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Services
{
    public interface IAllergieenService
    {
        Task<PagedResult<Allergie>> FetchAllergieen(string patientssin, bool actuele = true);
        Task<PagedResult<Allergie>> LoadMore(string patientssin, int maxResults, string idsToSkip, bool onlyCurrent = true);
    }
}
