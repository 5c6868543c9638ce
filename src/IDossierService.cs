/*
 * Declares asynchronous access to a patient's dossier and its parts, either by role or unfiltered
 * for admin. It also grants page access, returning a DossierRechten, and revokes it by dossier id
 * with a success flag.
 */
using DorneNo.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IDossierService
    {
        Task<Dossier> FetchDossier(string patientssin);
        Task<List<DossierOnderdeel>> FetchDossierOnderdelen(string patientssin, string role);
        Task<List<DossierOnderdeel>> FetchDossierOnderdelenAdmin();
        Task<DossierRechten> AllowAccessToPage(DossierRechten dossier);
        Task<bool> RemoveAccessToPage(string dossierId);
    }
}
