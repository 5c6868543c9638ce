/*
 * Pages a patient's current and historical Aandoening entries; both calls take the same SSIN and
 * PaginatedRequest and differ only in which set they return.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IOverdraagbareAandoeningenRepository
    {
        Task<Result<PagedResult<Aandoening>>> FetchCurrentTransmittableDiseases(string patientssin, PaginatedRequest request);
        Task<Result<PagedResult<Aandoening>>> FetchHistoricalTransmittableDiseases(string patientssin, PaginatedRequest request);
    }
}
