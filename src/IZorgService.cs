/*
 * Declares care data for a patient SSIN. It offers paged care items with load-more, defaulting to
 * current entries only, and dossier queries chosen by TypeZorgDossier, plus allergy, nutrition and
 * hydration lookups.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IZorgService
    {
        Task<PagedResult<FullZorg>> FetchZorgen(string patientssin, bool onlyCurrent = true);
        Task<PagedResult<FullZorg>> LoadMore(string patientssin, int maxResults, string idsToSkip, bool onlyCurrent = true);
        /// <summary>
        /// Dossier lists hold SmallDossier summaries, while FetchWondZorgDossierById returns the
        /// FullZorgdossier for one id of the given type.
        /// </summary>
        Task<List<SmallDossier>> FetchWondzorgDossiers(string patientssin, TypeZorgDossier typeZorgDossier);
        Task<FullZorgdossier> FetchWondZorgDossierById(string patientssin, string wondzorgdossierId, TypeZorgDossier typeZorgDossier);
        /// <summary>
        /// These dossier-scoped calls each take the dossier type and a dossier id, yielding TIME
        /// parameters, ParameterTypeList items, photos, the treatment and documents.
        /// </summary>
        Task<List<FullTIMEParameter>> FetchZorgTimeParameters(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<List<ParameterTypeList>> FetchZorgParameters(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<List<FullFoto>> FetchZorgdossierFotos(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<FullBehandeling> FetchZorgBehandeling(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<List<FullVerslag>> FetchZorgDocumenten(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        /// <summary>
        /// These three lookups take only the SSIN and return arrays rather than lists.
        /// </summary>
        Task<Allergie[]> FetchRelevantAllergies(string patientssin);
        Task<VoedingsInfo[]> FetchVoedingsInfo(string patientssin);
        Task<HydratatieToestand[]> FetchHydratatieToestanden(string patientSsin);
    }
}
