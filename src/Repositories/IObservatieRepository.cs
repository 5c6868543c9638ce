/*
 * Pages FullObservatie entries for a patient between fromDate and toDate, both passed as strings
 * rather than DateTime values.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IObservatieRepository
    {
        Task<Result<PagedResult<FullObservatie>>> FetchCurrentObservaties(string patientssin, string fromDate, string toDate);
    }
}
