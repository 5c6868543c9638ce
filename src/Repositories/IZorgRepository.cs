/*
 * Reads zorg data for a patient SSIN. Current and historical FullZorg entries page through a
 * PaginatedRequest; dossiers of one TypeZorgDossier kind are listed as SmallDossier, and a dossier
 * id then selects its FullZorgdossier, TIME parameters, parameters, FullFoto list, behandeling and
 * documents. VoedingsInfo and HydratatieToestand arrays need only the SSIN.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;

namespace DorneNo.Repositories
{
    public interface IZorgRepository
    {
        Task<Result<PagedResult<FullZorg>>> FetchCurrentZorgen(string patientssin, PaginatedRequest request);
        Task<Result<PagedResult<FullZorg>>> FetchZorgHistoriek(string patientssin, PaginatedRequest request);
        Task<Result<List<SmallDossier>>> FetchWondzorgDossiers(string patientssin, TypeZorgDossier typeZorgDossier);
        Task<Result<FullZorgdossier>> FetchWondzorgDossier(string patientssin, TypeZorgDossier typeZorgDossier, string wondzorgdossierId);
        /// <summary>
        /// Here and in the next four calls, dossierId names one dossier of the given kind for the
        /// patient, so all five need the same SSIN, kind and id to describe the same dossier.
        /// </summary>
        Task<Result<List<FullTIMEParameter>>> FetchZorgTimeParameters(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<Result<List<ParameterTypeList>>> FetchZorgParameters(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<Result<List<FullFoto>>> FetchZorgFotos(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<Result<FullBehandeling>> FetchZorgBehandeling(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<Result<List<FullVerslag>>> FetchZorgDocumenten(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId);
        Task<Result<VoedingsInfo[]>> FetchVoedingsInfo(string patientSsin);
        Task<Result<HydratatieToestand[]>> FetchHydratatieToestanden(string patientSsin);
    }
}
