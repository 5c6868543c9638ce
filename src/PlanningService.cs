/*
 * Loads a patient's weekly care planning from the planning repository and marks weeks before the
 * current one as having a next week. The Monday of the current week is computed once, when the
 * service is built, and every FetchPlanning call compares against that stored value.
 */
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;
using DorneNo.Repositories;
using DorneNo.Repositories.JsonRepositories;

namespace DorneNo.Services
{
    public class PlanningService : IPlanningService
    {
        private readonly IPlanningRepository _planningRepository;
        /// <summary>
        /// Holds midnight of that Monday, because it is derived from DateTime.Today.
        /// </summary>
        private System.DateTime _mondayInCurrentWeek;

        public PlanningService(IPlanningRepository planningRepository)
        {
            // Going back (DayOfWeek + 6) % 7 days lands on Monday. For a Wednesday (3), that is today
            // minus 2 days; for a Sunday (0), minus 6.
            _mondayInCurrentWeek = System.DateTime.Today.AddDays(-(((int)System.DateTime.Today.DayOfWeek + 6) % 7));


            _planningRepository = planningRepository;
        }
        public async Task<FullIngeplandeZorgWeekOverview> FetchPlanning(string patientssin, System.DateTime startOfWeek)
        {
            var loaded = await _planningRepository.FetchPlanning(patientssin, startOfWeek);

            if(loaded.HasError)
            {
                throw new ServiceException(loaded.ErrorMessage);
            }

            // A week that starts before the current Monday gets HasNext forced to true. For the
            // current week or later weeks, the repository's value is kept. For example, a
            // startOfWeek seven days before the stored Monday sets HasNext to true.
            if (startOfWeek < _mondayInCurrentWeek)
            {
                loaded.Content.HasNext = true;
            }


            return loaded.Content;
        }
    }
}
