/*
 * Holds AccessToken; IUserRepository.SwitchRole and SwitchDivision each return one in a Result.
 */
namespace DorneNo.Model
{
    public class TokenResponse
    {
        public string AccessToken { get; set; }
    }
}
