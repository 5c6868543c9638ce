namespace DorneNo.Model.Common
{
    /// <summary>
    /// Settings the services read at run time. IsInDemoMode makes DossierService and UserService
    /// use the demo-mode JSON repositories.
    /// </summary>
    public class Configuration
    {
        public static Configuration Current { get; } = new Configuration();

        public bool IsInDemoMode { get; set; }
    }
}
