/*
 * Maintains the list of allowed organisations: listing them all, adding or editing one, and
 * removing one. Listing and add-or-edit throw ServiceException on an error result, whereas removal
 * returns false. Every operation goes directly to the injected repository, and this class keeps no
 * state of its own.
 */
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public class OrganisatieService : IOrganisatieService
    {
        private readonly IOrganisatieRepository _organisatieRepository;

        public OrganisatieService(IOrganisatieRepository organisatieRepository)
        {
            _organisatieRepository = organisatieRepository;
        }

        public async Task<List<ToegelatenOrganisatie>> FetchAlleToegelatenOrganisaties()
        {
            // All organisations come back in one list, with no paging.
            var response = await _organisatieRepository.FetchAllToegelatenOrganisaties().ConfigureAwait(false);
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }

        public async Task<ToegelatenOrganisatie> AddOrEditToegelatenOrganisatie(ToegelatenOrganisatie organisatie, string Id)
        {
            Result<ToegelatenOrganisatie> response;
            if (!string.IsNullOrEmpty(Id))
            {
                organisatie.Id = Id;
                response = await _organisatieRepository.AddToegelatenOrganisatie(organisatie).ConfigureAwait(false);
            }
            else
                response = await _organisatieRepository.EditToegelatenOrganisatie(organisatie.Id, organisatie).ConfigureAwait(false);

            // Whichever repository call ran, an error result becomes ServiceException; otherwise
            // its content is returned.
            if (response.HasError)
                throw new ServiceException(response.ErrorMessage);

            return response.Content;
        }

        /// <summary>
        /// The repository's error message is discarded; callers only learn whether the call
        /// succeeded or failed.
        /// </summary>
        public async Task<bool> RemoveOrganisatie(string organisatieId)
        {
            var response = await _organisatieRepository.RemoveOrganisatie(organisatieId).ConfigureAwait(false);
            if (response.HasError)
                return false;

            return true;
        }
    }
}
