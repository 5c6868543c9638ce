/*
 * Declares patient parameter access: fetching with optional source, role and start-date filters,
 * and creating a batch of external parameters with a success flag.
 */
using DorneNo.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IParameterService
    {
        Task<ParametersResult> FetchParameter(string patientssin, string bronnen = null, string rollen = null, string fromDate = null);
        Task<bool> CreateParameter(string patientssin, List<ExterneParameter> parameter);
        /// <summary>
        /// Takes the same optional filters as FetchParameter but returns the result as a Bestand.
        /// </summary>
        Task<Bestand> PrintParameters(string patientssin, string bronnen = null, string rollen = null, string fromDate = null);
    }
}
