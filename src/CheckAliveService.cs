/*
 * Queries the repository for the check-alive status of one division. It returns the CheckAlive
 * content, or throws ServiceException carrying the repository's error message when the result has
 * an error.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class CheckAliveService : ICheckAliveService
    {
        private readonly ICheckAliveRepository _checkAliveRepository;

        public CheckAliveService(ICheckAliveRepository checkAliveRepository)
        {
            _checkAliveRepository = checkAliveRepository;
        }

        /// <summary>
        /// The division string is forwarded as given, with no validation.
        /// </summary>
        public async Task<CheckAlive> FetchCheckAlive(string division)
        {
            var response = await _checkAliveRepository.FetchCheckAlive(division).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
