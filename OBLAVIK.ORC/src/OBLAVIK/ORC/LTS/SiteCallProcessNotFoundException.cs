using System;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A call of a site that the Orc library does not have.
    /// </summary>
    public class SiteCallProcessNotFoundException : Exception
    {
        public SiteCallProcessNotFoundException(string message) : base(message)
        {
        }
    }
}
