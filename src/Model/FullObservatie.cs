/*
 * Declares no members; IObservatieRepository returns pages of them between two date strings.
 */
namespace DorneNo.Model
{
    public class FullObservatie
    {
    }
}
