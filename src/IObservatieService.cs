/*
 * Declares paged observation retrieval for a patient, with both date bounds as optional strings
 * defaulting to null.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IObservatieService
    {
        Task<PagedResult<FullObservatie>> FetchObservaties(string patientssin, string fromDate = null, string toDate = null);
    }
}
