/*
 * Reads a patient's Dossier and the DossierOnderdeel list for a role or for the admin, and grants
 * or removes page access; DossierJsonRepository serves all five calls from demo data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IDossierRepository
    {
        Task<Result<Dossier>> FetchDossier(string patientssin);
        Task<Result<List<DossierOnderdeel>>> FetchDossierOnderdelen(string patientssin, string role);
        Task<Result<List<DossierOnderdeel>>> FetchDossierOndedelenAdmin();
        Task<Result<DossierRechten>> AllowAccessToPage(DossierRechten dossier);
        Task<Result> RemoveAccessToPage(string dossierId);
    }
}
