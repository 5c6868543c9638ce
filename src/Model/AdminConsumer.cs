/*
 * Holds the Name that IUserRepository.FetchAdminUserConsumer returns in a Result.
 */
namespace DorneNo.Model
{
    public class AdminConsumer
    {
        public string Name { get; set; }
    }
}
