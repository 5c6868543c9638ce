/*
 * Reads a patient's allergies: current and historical ones page through a PaginatedRequest, while
 * the relevant ones take a type string and a plain maxResults cap and come back as an array.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IAllergieenRepository
    {
        Task<Result<PagedResult<Allergie>>> FetchCurrentAllergies(string patientssin, PaginatedRequest request);
        Task<Result<PagedResult<Allergie>>> FetchHistoricalAllergies(string patientssin, PaginatedRequest request);
        Task<Result<Allergie[]>> FetchRelevantAllergies(string patientssin, string type, int maxResults);
    }
}
