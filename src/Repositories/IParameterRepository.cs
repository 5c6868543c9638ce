/*
 * Fetches or prints a patient's parameters from fromDate, filtered by the rollen and bronnen
 * strings, printing as a Bestand, and creates parameters for an SSIN from a list of
 * ExterneParameter.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IParameterRepository
    {
        Task<Result<ParametersResult>> FetchParameters(string patientssin, string fromDate, string rollen, string bronnen);
        Task<Result> CreateParameter(string patientssin, List<ExterneParameter> parameter);
        Task<Result<Bestand>> PrintParameters(string patientssin, string fromDate, string rollen, string bronnen);
    }
}
