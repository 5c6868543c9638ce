/*
 * A dossier part known by Name; the example program prints each part's Name.
 */
namespace DorneNo.Model
{
    public class DossierOnderdeel
    {
        public string Name { get; set; }
    }
}
