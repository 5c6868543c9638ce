/*
 * Fetches a patient's observations, optionally bounded by from and to dates passed as strings. It
 * returns the paged result, or throws ServiceException with the repository's error message.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class ObservatieService : IObservatieService
    {
        private readonly IObservatieRepository _observatieRepository;

        public ObservatieService(IObservatieRepository observatieRepository)
        {
            _observatieRepository = observatieRepository;
        }

        public async Task<PagedResult<FullObservatie>> FetchObservaties(string patientssin, string fromDate = null, string toDate = null)
        {
            // The dates are forwarded as raw strings; no parsing or paging token is applied here.
            var response = await _observatieRepository.FetchCurrentObservaties(patientssin, fromDate, toDate);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
