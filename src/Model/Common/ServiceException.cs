using System;

namespace DorneNo.Model.Common
{
    /// <summary>
    /// Thrown by the services when a repository reports an error.
    /// </summary>
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message)
        {
        }
    }
}
