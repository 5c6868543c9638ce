/*
 * Declares one asynchronous fetch of the ContactPersonen record for a patient.
 */
using System.Threading.Tasks;
using DorneNo.Model;

namespace DorneNo.Services
{
    public interface IContactPersonenService
    {
        Task<ContactPersonen> FetchContactPersonen(string patientssin);
    }
}
