/*
 * Holds the Name that IUserRepository.FetchUserConsumer returns in a Result.
 */
namespace DorneNo.Model
{
    public class UserConsumer
    {
        public string Name { get; set; }
    }
}
