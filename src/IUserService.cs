/*
 * Declares current-user operations: loading the user or admin object, fetching a patient by SSIN
 * or an SSIN by patient id, and switching role or division.
 */
using DorneNo.Model;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IUserService
    {
        Task<UserConsumer> FetchUserObject();
        Task<AdminConsumer> FetchAdminUserObject();
        Task<FullPatient> FetchPatient(string patientSsin);
        /// <summary>
        /// Both switch calls return a TokenResponse.
        /// </summary>
        Task<TokenResponse> SwitchRole(string role);
        Task<TokenResponse> SwitchDivision(string division);
        Task<PatientSsin> FetchPatientSsin(string patientId);
    }
}
