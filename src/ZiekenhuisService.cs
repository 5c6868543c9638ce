/*
 * Lists and saves ToegelatenZiekenhuis records through the injected hospital repository. Both
 * methods throw ServiceException with the repository's message when the Result has an error and
 * otherwise return its content. AddOrEditToegelatenZiekenhuis chooses between the repository's add
 * and edit calls based on whether the id argument is null or empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;

namespace DorneNo.Services
{
    public class ZiekenhuisService: IZiekenhuisService
    {
      private readonly IZiekenHuisRepository _ziekenHuisRepository;

      public ZiekenhuisService(IZiekenHuisRepository ziekenHuisRepository)
        {
         _ziekenHuisRepository = ziekenHuisRepository;
      }

      /// <summary>
      /// Returns the repository's full list. No filtering or paging happens in this service.
      /// </summary>
      public async Task<List<ToegelatenZiekenhuis>> FetchAlleToegelatenZiekenhuizen()
      {
         var result = await _ziekenHuisRepository.FetchAllToegelatenZiekenhuizen().ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;

      }

        public async Task<ToegelatenZiekenhuis> AddOrEditToegelatenZiekenhuis(ToegelatenZiekenhuis ziekenhuis, string id)
        {
         // Declared before the branch so that both paths share the single error check below.
         Result<ToegelatenZiekenhuis> result;
            if (!string.IsNullOrEmpty(id))
            {
                ziekenhuis.Id = id;
                result = await _ziekenHuisRepository.AddToegelatenZiekenhuis(ziekenhuis).ConfigureAwait(false);
            }
         else
         {
            result = await _ziekenHuisRepository.EditToegelatenZiekenhuis(ziekenhuis.Id, ziekenhuis).ConfigureAwait(false);
         }

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;

      }
   }
}
