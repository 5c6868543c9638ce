/*
 * Retrieves the department contact overview for a patient SSIN. It returns the repository content,
 * or throws ServiceException with the repository's error message when the result reports a
 * failure.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class DepartementService : IDepartementService
    {
        private readonly IDepartementRepository _departementRepository;

        public DepartementService(IDepartementRepository departementRepository)
        {
            _departementRepository = departementRepository;
        }

        public async Task<DepartementOverview> FetchDepartementContact(string patientssin)
        {
            // Nothing is cached; every call goes to the repository.
            var response = await _departementRepository.FetchDepartementContact(patientssin).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
