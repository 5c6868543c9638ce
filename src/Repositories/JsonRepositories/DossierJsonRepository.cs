using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using Newtonsoft.Json.Linq;

namespace DorneNo.Repositories.JsonRepositories
{
    /// <summary>
    /// Demo-mode dossier repository over DemoDossiers.json: the demo patients' dossiers and the
    /// dossier parts that each role sees.
    /// </summary>
    public class DossierJsonRepository : JsonRepository, IDossierRepository
    {
        public DossierJsonRepository() : base("DemoDossiers.json")
        {
        }

        public Task<Result<Dossier>> FetchDossier(string patientssin)
        {
            return Found(FindDossier(patientssin), $"No demo dossier for patient {patientssin}");
        }

        /// <summary>
        /// The parts that the demo data lists for the role, for a patient that it holds.
        /// </summary>
        public Task<Result<List<DossierOnderdeel>>> FetchDossierOnderdelen(string patientssin, string role)
        {
            var parts = FindDossier(patientssin) == null ? null
                : ((JObject)Data["Onderdelen"]).Property(role)?.Value.ToObject<List<DossierOnderdeel>>();
            return Found(parts, $"No demo dossier parts for patient {patientssin} and role {role}");
        }

        public Task<Result<List<DossierOnderdeel>>> FetchDossierOndedelenAdmin()
        {
            return Found(Data["AdminOnderdelen"].ToObject<List<DossierOnderdeel>>(), "No demo dossier parts for the admin");
        }

        public Task<Result<DossierRechten>> AllowAccessToPage(DossierRechten dossier)
        {
            return Task.FromResult(new Result<DossierRechten> { Content = dossier });
        }

        public Task<Result> RemoveAccessToPage(string dossierId)
        {
            return Task.FromResult(new Result());
        }

        private Dossier FindDossier(string patientssin)
        {
            return Data["Dossiers"].ToObject<List<Dossier>>().FirstOrDefault(d => d.Ssin == patientssin);
        }
    }
}
