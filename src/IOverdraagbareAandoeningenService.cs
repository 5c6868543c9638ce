/*
 * Declares paged retrieval of transmittable conditions for a patient plus a load-more call taking
 * a count and skip ids; both default to current entries only.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IOverdraagbareAandoeningenService
    {
        Task<PagedResult<Aandoening>> FetchTransmittableDiseases(string patientssin, bool actuele = true);
        Task<PagedResult<Aandoening>> LoadMore(string patientssin, int maxResults, string idsToSkip, bool onlyCurrent = true);
    }
}
