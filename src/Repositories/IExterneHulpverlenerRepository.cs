/*
 * Fetches the ExterneHulpverlener record for one patient SSIN, inside a Result carrying any error.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IExterneHulpverlenerRepository
    {
        Task<Result<ExterneHulpverlener>> FetchExterneHulpverleners(string patientssin);
    }
}
