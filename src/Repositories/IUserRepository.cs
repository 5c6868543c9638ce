/*
 * Reads the user and admin consumers, looks a patient up by SSIN or maps a patient id to its SSIN,
 * and switches role or division, each switch answering with a TokenResponse.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IUserRepository
    {
        Task<Result<UserConsumer>> FetchUserConsumer();
        Task<Result<AdminConsumer>> FetchAdminUserConsumer();
        Task<Result<FullPatient>> FetchPatientInfo(string patientSsin);
        Task<Result<PatientSsin>> GetPatientSsin(string patientId);
        Task<Result<TokenResponse>> SwitchRole(string role);
        Task<Result<TokenResponse>> SwitchDivision(string division);
    }
}
