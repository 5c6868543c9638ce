/*
 * Wraps dossier calls: fetching a patient's dossier and its sections, listing sections for
 * administration, and granting or removing page access rights. Fetching and granting throw
 * ServiceException on an error result, while removal returns false instead. The repository field
 * is not readonly: in demo mode, FetchDossierOnderdelen replaces it with a DossierJsonRepository,
 * and every later method call on this instance then uses that replacement.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using DorneNo.Repositories.JsonRepositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class DossierService : IDossierService
    {
        private IDossierRepository _dossierRepository;

        public DossierService(IDossierRepository dossierRepository)
        {
            _dossierRepository = dossierRepository;
        }
        public async Task<Dossier> FetchDossier(string patientssin)
        {
            var response = await _dossierRepository.FetchDossier(patientssin)
                                                       .ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
        /// <summary>
        /// Both patientssin and role are passed to the repository as given.
        /// </summary>
        public async Task<List<DossierOnderdeel>> FetchDossierOnderdelen(string patientssin, string role)
        {
            // The swap is kept in the field. A later FetchDossier or AllowAccessToPage on the same
            // instance therefore also reads from the JSON repository, even after demo mode is
            // turned off.
            if (Configuration.Current.IsInDemoMode)
            {
                _dossierRepository = new DossierJsonRepository();
            }
            var response = await _dossierRepository.FetchDossierOnderdelen(patientssin, role)
                                                   .ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
        public async Task<List<DossierOnderdeel>> FetchDossierOnderdelenAdmin()
        {
            var response = await _dossierRepository.FetchDossierOndedelenAdmin()
                                                   .ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
        public async Task<DossierRechten> AllowAccessToPage(DossierRechten dossier)
        {
            var response = await _dossierRepository.AllowAccessToPage(dossier)
                                                   .ConfigureAwait(false);

            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }
        /// <summary>
        /// An error result becomes false, so the error message is not available to callers.
        /// </summary>
        public async Task<bool> RemoveAccessToPage(string dossierId)
        {
            var response = await _dossierRepository.RemoveAccessToPage(dossierId)
                                                   .ConfigureAwait(false);

            if (response.HasError)
                return false;

            return true;
        }
    }
}
