/*
 * Its only member is Id; IZiekenHuisRepository edits under a separate id argument.
 */
namespace DorneNo.Model
{
    public class ToegelatenZiekenhuis
    {
        public string Id { get; set; }
    }
}
