/*
 * Fetches the DepartementOverview for one patient SSIN, inside a Result carrying any error.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IDepartementRepository
    {
        Task<Result<DepartementOverview>> FetchDepartementContact(string patientssin);
    }
}
