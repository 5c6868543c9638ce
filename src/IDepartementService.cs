/*
 * Declares one asynchronous fetch of a DepartementOverview for a patient.
 */
using System.Threading.Tasks;
using DorneNo.Model;

namespace DorneNo.Services
{
    public interface IDepartementService
    {
        Task<DepartementOverview> FetchDepartementContact(string patientssin);
    }
}
