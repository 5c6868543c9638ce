/*
 * Passes parameter queries, creation and printing through to the parameter repository. Fetch and
 * print unwrap the repository Result and throw ServiceException with its message on error. Create
 * instead reports failure as false.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;

namespace DorneNo.Services
{
    public class ParameterService : IParameterService
    {
        private readonly IParameterRepository _parameterRepository;
        public ParameterService(IParameterRepository parameterRepository)
        {
            _parameterRepository = parameterRepository;
        }

        public async Task<ParametersResult> FetchParameter(string patientssin, string bronnen = null, string rollen = null, string fromDate = null)
        {
            // The optional filters reach the repository in its own order (fromDate, rollen,
            // bronnen), not in this method's parameter order.
            var loaded = await _parameterRepository.FetchParameters(patientssin, fromDate, rollen, bronnen).ConfigureAwait(false);
            if(loaded.HasError)
            {
                throw new ServiceException(loaded.ErrorMessage);
            }
            return loaded.Content;

        }

        public async Task<bool> CreateParameter(string patientssin, System.Collections.Generic.List<ExterneParameter> parameter)
        {
            var result = await _parameterRepository.CreateParameter(patientssin, parameter).ConfigureAwait(false);
            // Errors are not raised here: a caller gets false and does not receive the
            // repository's error message.
            return !result.HasError;
        }

        public async Task<Bestand> PrintParameters(string patientssin, string bronnen = null, string rollen = null, string fromDate = null)
        {
            // The arguments are reordered as in FetchParameter, and the result is a Bestand rather
            // than parsed values.
            var loaded = await _parameterRepository.PrintParameters(patientssin, fromDate, rollen, bronnen).ConfigureAwait(false);
            if (loaded.HasError)
            {
                throw new ServiceException(loaded.ErrorMessage);
            }
            return loaded.Content;
        }
    }
}
