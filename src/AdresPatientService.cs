/*
 * Loads the address list for a patient SSIN from the repository. It returns the content on success
 * and throws ServiceException with the repository's error message otherwise.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Collections.Generic;
using System.IO.Compression;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class AdresPatientService : IAddressesPatientService
    {
        private readonly IAddressesPatientRepository _adresPatientRepository;

        public AdresPatientService(IAddressesPatientRepository adresPatientRepository)
        {
            _adresPatientRepository = adresPatientRepository;
        }

        public async Task<List<AdresPatient>> FetchAddressesPatient(string patientssin)
        {
            var response = await _adresPatientRepository.FetchAddressesPatient(patientssin).ConfigureAwait(false);
            // There is no paging or retry; any error result ends the call.
            if(response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
