/*
 * Reads the current user, the admin user, patient data and ssin lookups, and switches role or
 * division, all through one user repository held in a field. Each call throws ServiceException
 * with the repository's message on error and otherwise returns the Result content. In demo mode,
 * FetchUserObject swaps that field for a UserJsonRepository. Because the field is shared, every
 * later call on the same instance then uses the JSON repository too.
 */
using System.IO.Compression;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using DorneNo.Repositories.JsonRepositories;

namespace DorneNo.Services
{
    public class UserService : IUserService
    {
        /// <summary>
        /// This field is not readonly because FetchUserObject may replace it. The other methods use
        /// whichever repository it holds at the time of the call.
        /// </summary>
        IUserRepository _userRepository;
        public UserService(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public async Task<UserConsumer> FetchUserObject()
        {
            // The demo check runs on every call, but the swap happens only here. A method called
            // before FetchUserObject still uses the injected repository.
            if (Configuration.Current.IsInDemoMode)
            {
                _userRepository = new UserJsonRepository();
            }

            var result = await _userRepository.FetchUserConsumer().ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        public async Task<AdminConsumer> FetchAdminUserObject()
        {
            var result = await _userRepository.FetchAdminUserConsumer().ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        public async Task<FullPatient> FetchPatient(string patientSsin)
        {
            var result = await _userRepository.FetchPatientInfo(patientSsin).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        public async Task<PatientSsin> FetchPatientSsin(string patientId)
        {
            var result = await _userRepository.GetPatientSsin(patientId).ConfigureAwait(false);

            if (result.HasError)
                throw new ServiceException(result.ErrorMessage);

            return result.Content;
        }

        /// <summary>
        /// Returns the repository's TokenResponse for the new role. This service keeps nothing from
        /// it.
        /// </summary>
        public async Task<TokenResponse> SwitchRole(string role)
        {
            var loadedInfo = await _userRepository.SwitchRole(role).ConfigureAwait(false);
            if (loadedInfo.HasError)
            {
                throw new ServiceException(loadedInfo.ErrorMessage);
            }
            return loadedInfo.Content;
        }
        /// <summary>
        /// Works like SwitchRole but for a division, and also returns the repository's
        /// TokenResponse unchanged.
        /// </summary>
        public async Task<TokenResponse> SwitchDivision(string division)
        {
            var loadedInfo = await _userRepository.SwitchDivision(division).ConfigureAwait(false);
            if (loadedInfo.HasError)
            {
                throw new ServiceException(loadedInfo.ErrorMessage);
            }
            return loadedInfo.Content;
        }
    }
}
