namespace DorneNo.Model.Common
{
    /// <summary>
    /// A Result that carries the call's Content when it succeeded.
    /// </summary>
    public class Result<T> : Result
    {
        public T Content { get; set; }
    }
}
