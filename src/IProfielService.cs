/*
 * Declares paged loading of Katz and Weckx profiles for a patient, driven by a count and skip ids.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IProfielService
    {
        Task<PagedResult<FullProfiel>> LoadKatzAndWeckx(string patientssin, int maxResults, string idsToSkip);
    }
}
