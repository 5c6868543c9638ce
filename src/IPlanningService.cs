/*
 * Declares retrieval of a patient's planned-care overview for the week beginning at the given
 * date.
 */
using DorneNo.Model;
using System;
using System.Threading.Tasks;

namespace DorneNo.Services
{
    public interface IPlanningService
    {
        Task<FullIngeplandeZorgWeekOverview> FetchPlanning(string patientssin, DateTime startOfWeek);
    }
}
