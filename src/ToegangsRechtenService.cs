/*
 * Removes and updates ToegangsRechten through its repository and reports each outcome as a bool.
 * The result is true when the repository Result has no error and false otherwise, without the
 * error message.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;

namespace DorneNo.Services
{
    public class ToegangsRechtenService: IToegangsRechtenService
    {
        IToegangsRechtenRepository _toegangsRechtenRepository;
        public ToegangsRechtenService(IToegangsRechtenRepository toegangsRechtenRepository)
        {
            _toegangsRechtenRepository = toegangsRechtenRepository;
        }

        public async Task<bool> RemoveToegangsRecht(string id)
        {
            // The id goes to RemoveToegangsRechten unchanged, and a failure is not raised as an
            // exception.
            var result = await _toegangsRechtenRepository.RemoveToegangsRechten(id).ConfigureAwait(false);

            if (result.HasError)
                return false;
            return true;
        }

        public async Task<bool> UpdateToegangsRechten(ToegangsRechten toegangsRechten)
        {
            // The whole ToegangsRechten object is passed on. Any content in the repository's
            // result is dropped, and only the error flag decides the return value.
            var result = await _toegangsRechtenRepository.UpdateToegangsRechten(toegangsRechten).ConfigureAwait(false);

            if (result.HasError)
                return false;

            return true;
        }
    }
}
