/*
 * Fetches the contact persons recorded for a patient SSIN and unwraps the repository result.
 * Success returns the content; an error throws ServiceException with the repository's message.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.IO.Compression;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class ContactPersonenService : IContactPersonenService
    {
        private readonly IContactPersonenRepository _contactPersonenRepository;

        public ContactPersonenService(IContactPersonenRepository contactPersonenRepository)
        {
            _contactPersonenRepository = contactPersonenRepository;
        }

        /// <summary>
        /// The SSIN is forwarded unchecked, so null or empty values reach the repository as given.
        /// </summary>
        public async Task<ContactPersonen> FetchContactPersonen(string patientssin)
        {
            var response = await _contactPersonenRepository.FetchContactPersonen(patientssin).ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
    }
}
