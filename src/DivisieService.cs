/*
 * Returns the full list of division names from the repository. An error result becomes
 * ServiceException, so callers get either the content or an exception.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class DivisieService : IDivisieService
    {
        private readonly IDivisieRepository _divisieRepository;

        public DivisieService(IDivisieRepository divisieRepository)
        {
            _divisieRepository = divisieRepository;
        }

        /// <summary>
        /// There is no filter; the whole list comes back in one call.
        /// </summary>
        public async Task<List<FullDivisionName>> GetDivisions()
        {
            var response = await _divisieRepository.GetDivisions().ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
