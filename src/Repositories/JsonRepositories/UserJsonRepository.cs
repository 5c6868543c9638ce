/*
 * Serves IUserRepository from the DemoUsers.json resource that the JsonRepository base parses:
 * user, admin and token come from fixed sections of that JSON, and patients are matched inside its
 * Patients array by Ssin or Id. A patient lookup that matches nothing gives an error Result
 * through Found with a message naming the missing key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories.JsonRepositories
{
    /// <summary>
    /// Demo-mode user repository over DemoUsers.json: the demo user, admin, patients and token.
    /// </summary>
    public class UserJsonRepository : JsonRepository, IUserRepository
    {
        public UserJsonRepository() : base("DemoUsers.json")
        {
        }

        public Task<Result<UserConsumer>> FetchUserConsumer()
        {
            return Found(Data["User"].ToObject<UserConsumer>(), "No demo user");
        }

        public Task<Result<AdminConsumer>> FetchAdminUserConsumer()
        {
            return Found(Data["Admin"].ToObject<AdminConsumer>(), "No demo admin");
        }

        public Task<Result<FullPatient>> FetchPatientInfo(string patientSsin)
        {
            // Ssin is compared with string ==, which is ordinal, so case and spaces must match the
            // demo data exactly.
            return Found(Patients().FirstOrDefault(p => p.Ssin == patientSsin), $"No demo patient with SSIN {patientSsin}");
        }

        public Task<Result<PatientSsin>> GetPatientSsin(string patientId)
        {
            // Matches by Id but answers only with the Ssin; no match passes null to Found, so an
            // id such as "p9" that the data lacks gives the error "No demo patient with id p9".
            var patient = Patients().FirstOrDefault(p => p.Id == patientId);
            return Found(patient == null ? null : new PatientSsin { Ssin = patient.Ssin }, $"No demo patient with id {patientId}");
        }

        public Task<Result<TokenResponse>> SwitchRole(string role)
        {
            // The role argument is not read; every call answers with the same Token section of the
            // demo data.
            return Found(Data["Token"].ToObject<TokenResponse>(), "No demo token");
        }

        public Task<Result<TokenResponse>> SwitchDivision(string division)
        {
            // Division switching reuses SwitchRole, so it returns the same demo token and the same
            // "No demo token" error.
            return SwitchRole(division);
        }

        private List<FullPatient> Patients()
        {
            // Deserializes the Patients array again on each call, so each lookup works on freshly
            // built FullPatient objects.
            return Data["Patients"].ToObject<List<FullPatient>>();
        }
    }
}
