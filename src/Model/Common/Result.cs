namespace DorneNo.Model.Common
{
    /// <summary>
    /// Outcome of a repository call: HasError with its ErrorMessage, or success.
    /// </summary>
    public class Result
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }
}
