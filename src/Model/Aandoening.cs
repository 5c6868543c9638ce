/*
 * Aandoening declares no members; IOverdraagbareAandoeningenRepository returns pages of it.
 */
namespace DorneNo.Model
{
    public class Aandoening
    {
    }
}
