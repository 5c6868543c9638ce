/*
 * Fetches a patient's list of AdresPatient entries by SSIN, inside a Result that carries any
 * error.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IAddressesPatientRepository
    {
        Task<Result<List<AdresPatient>>> FetchAddressesPatient(string patientssin);
    }
}
