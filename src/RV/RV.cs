/*
 * Holds the settings for an RV connection (timeout, target subjects, listen subjects) and the RV
 * message type, whose string ID defaults to "0".
 */
using System.Collections.Generic;

namespace Ralvelix.Auto.Contract.RV
{
    public class RVConfiguration
    {
        public RVConfiguration()
        {
            ListenSubjects = new List<string>();
            TargetSubject = new List<string>();
        }
        public long Timeout { get; set; }
        public List<string> TargetSubject { get; set; }
        /// <summary>
        /// Private setter: callers add subjects to the list the constructor creates.
        /// </summary>
        public List<string> ListenSubjects { get; private set; }
    }

    public class RVMessageObject : Contract.Middleware.MidMessageObject
    {
        public RVMessageObject() { ID = "0"; }
        public string ID { get; set; }
    }
}
