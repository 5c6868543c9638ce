/*
 * Declares no members; IAllergieenRepository returns them as pages or as arrays.
 */
namespace DorneNo.Model
{
    public class Allergie
    {
    }
}
