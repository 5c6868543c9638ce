/*
 * Fetches a patient's FullIngeplandeZorgWeekOverview for the week that starts at the given
 * startOfWeek DateTime.
 */
using System;
using System.Threading.Tasks;
using DorneNo.Model;
using DorneNo.Model.Common;

namespace DorneNo.Repositories
{
    public interface IPlanningRepository
    {
        Task<Result<FullIngeplandeZorgWeekOverview>> FetchPlanning(string patientssin, DateTime startOfWeek);
    }
}
