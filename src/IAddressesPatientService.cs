/*
 * Declares one asynchronous fetch of a patient's AdresPatient list, keyed by a patientssin string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;

namespace DorneNo.Services
{
    public interface IAddressesPatientService
    {
        Task<List<AdresPatient>> FetchAddressesPatient(string patientssin);
    }
}
