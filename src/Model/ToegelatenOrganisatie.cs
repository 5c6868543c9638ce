/*
 * Its only member is Id; IOrganisatieRepository edits under a separate id argument.
 */
namespace DorneNo.Model
{
    public class ToegelatenOrganisatie
    {
        public string Id { get; set; }
    }
}
