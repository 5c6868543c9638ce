/*
 * Fetches the external care providers linked to a patient SSIN. It returns the ExterneHulpverlener
 * content, or throws ServiceException with the repository's message when the result has an error.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class ExterneHulpverlenerService : IExterneHulpverlenerService
    {
        private readonly IExterneHulpverlenerRepository _externeHulpverlenerRepository;

        public ExterneHulpverlenerService(IExterneHulpverlenerRepository externeHulpverlenerRepository)
        {
            _externeHulpverlenerRepository = externeHulpverlenerRepository;
        }

        public async Task<ExterneHulpverlener> FetchExterneHulpverleners(string patientssin)
        {
            // The result type is written out explicitly, but the flow is the same as in the other
            // fetch services: check HasError, then unwrap.
            Result<ExterneHulpverlener> response = await _externeHulpverlenerRepository.FetchExterneHulpverleners(patientssin).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
