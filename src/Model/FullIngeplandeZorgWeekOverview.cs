/*
 * Week result of IPlanningRepository.FetchPlanning; HasNext is its only member, a flag.
 */
namespace DorneNo.Model
{
    public class FullIngeplandeZorgWeekOverview
    {
        public bool HasNext { get; set; }
    }
}
