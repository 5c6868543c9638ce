/*
 * Serves a patient's care data from the care repository and relevant allergies from the allergy
 * repository. Most methods pass straight through: they throw ServiceException with the
 * repository's error message and otherwise return the content. LoadMore builds the paged care
 * list. It packs the skip token into a gzip-and-Base64 request, picks the current or history call,
 * and sorts the page by start date, newest first. For current care it also drops entries that have
 * ended. FetchZorgen is its first page of 50.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Model.Requests;
using DorneNo.Repositories;

namespace DorneNo.Services
{
   public class ZorgService: IZorgService
   {
      private readonly IZorgRepository _zorgRepository;
      private readonly IAllergieenRepository _allergieenRepository;

      public ZorgService(IZorgRepository zorgRepository, IAllergieenRepository allergieenRepository)
      {
         _zorgRepository = zorgRepository;
         _allergieenRepository = allergieenRepository;
      }


      /// <summary>
      /// The default onlyCurrent of true means callers get only ongoing care unless they ask for
      /// history.
      /// </summary>
      public Task<PagedResult<FullZorg>> FetchZorgen(string patientssin, bool onlyCurrent = true)
      {
         return LoadMore(patientssin, 50, null, onlyCurrent);
      }

      public async Task<List<SmallDossier>> FetchWondzorgDossiers(string patientssin, TypeZorgDossier typeZorgDossier)
      {

         var result = await _zorgRepository.FetchWondzorgDossiers(patientssin,typeZorgDossier).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }
      public async Task<FullZorgdossier> FetchWondZorgDossierById(string patientssin,string wondzorgdossierId, TypeZorgDossier typeZorgDossier)
      {

         // The repository takes the dossier type before the dossier id, the reverse of this
         // method's parameter order.
         var result = await _zorgRepository.FetchWondzorgDossier(patientssin, typeZorgDossier, wondzorgdossierId).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }

      /// <summary>
      /// Like the other dossier lookups, this passes patient, type and dossier id in that order and
      /// unwraps the Result.
      /// </summary>
      public async Task<List<FullTIMEParameter>> FetchZorgTimeParameters(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId)
      {

         var result = await _zorgRepository.FetchZorgTimeParameters(patientssin, typeZorgDossier, dossierId).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }

      public async Task<List<ParameterTypeList>> FetchZorgParameters(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId)
      {

         var result = await _zorgRepository.FetchZorgParameters(patientssin, typeZorgDossier, dossierId).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }

      public async Task<List<FullFoto>> FetchZorgdossierFotos(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId)
      {
         var result = await _zorgRepository.FetchZorgFotos(patientssin, typeZorgDossier, dossierId).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }


      public async Task<FullBehandeling> FetchZorgBehandeling(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId)
      {
         var result = await _zorgRepository.FetchZorgBehandeling(patientssin, typeZorgDossier, dossierId).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }

      public async Task<List<FullVerslag>> FetchZorgDocumenten(string patientssin, TypeZorgDossier typeZorgDossier, string dossierId)
      {
         var result = await _zorgRepository.FetchZorgDocumenten(patientssin, typeZorgDossier, dossierId).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }


      /// <summary>
      /// Takes only the patient and returns an array rather than a list, unlike the dossier lookups
      /// above.
      /// </summary>
      public async Task<VoedingsInfo[]> FetchVoedingsInfo(string patientSsin)
      {
         var result = await _zorgRepository.FetchVoedingsInfo(patientSsin).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }
      public async Task<HydratatieToestand[]> FetchHydratatieToestanden(string patientSsin)
      {

         var result = await _zorgRepository.FetchHydratatieToestanden(patientSsin).ConfigureAwait(false);

         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

         return result.Content;
      }

      public async Task<PagedResult<FullZorg>> LoadMore(string patientssin, int maxResults, string idsToSkip, bool onlyCurrent = true)
      {
         // Declared up front because either of two repository calls assigns it.
         Result<PagedResult<FullZorg>> result;
         var request = new PaginatedRequest(maxResults);
         // Null or blank tokens leave IdsToSkip unset, which gives the first page.
         if (!string.IsNullOrWhiteSpace(idsToSkip))
         {
            var bytes = Encoding.UTF8.GetBytes(idsToSkip);
            using (var msi = new MemoryStream())
            {
               // The compressor must be disposed before ToArray so that the gzip footer is in msi.
               using (var gs = new GZipStream(msi, CompressionMode.Compress))
               {
                  gs.Write(bytes, 0, bytes.Length);
               }

               request.IdsToSkip = System.Convert.ToBase64String(msi.ToArray());
            }
         }

         // onlyCurrent picks the current-care call; false reads the history instead.
         if (onlyCurrent)
         {
            result = await _zorgRepository.FetchCurrentZorgen(patientssin, request).ConfigureAwait(false);
         }
         else
         {
            result = await _zorgRepository.FetchZorgHistoriek(patientssin, request).ConfigureAwait(false);
         }


         if (result.HasError)
            throw new ServiceException(result.ErrorMessage);

          // Sorting happens per page, after the repository has chosen which entries the page
          // holds. The newest DatumBegin comes first.
          result.Content.Payload = result.Content.Payload.OrderByDescending(zorg => zorg.DatumBegin).ToList();


         if (onlyCurrent)
         {
            // Keeps entries with no end date or an end later than the local time now. For example,
            // an entry that ended an hour ago is dropped, and one ending tomorrow stays. Because
            // this filter runs after the fetch, a page can hold fewer than maxResults entries.
            result.Content.Payload = result.Content.Payload.Where(zorg => zorg.DatumEinde == null || zorg.DatumEinde > DateTime.Now).ToList();
         }

         return result.Content;
      }

      public async Task<Allergie[]> FetchRelevantAllergies(string patientssin)
      {
         // Asks for allergies relevant to the Medicaatbedeling dossier type, passed as its enum
         // name, with a fixed 50 as the last argument.
         var allergies = await _allergieenRepository.FetchRelevantAllergies(patientssin, TypeZorgDossier.Medicaatbedeling.ToString(), 50).ConfigureAwait(false);

         if (allergies.HasError)
            throw new ServiceException(allergies.ErrorMessage);

         return allergies.Content;
      }
   }
}
