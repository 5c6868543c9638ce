/*
 * Dossier keyed by Ssin; DossierJsonRepository finds one by exact Ssin string equality.
 */
namespace DorneNo.Model
{
    public class Dossier
    {
        public string Ssin { get; set; }
        public string Name { get; set; }
    }
}
