using System;

namespace Utility.Model
{
    /// <summary>
    /// Every field is a string. Ids and type are not parsed, and JobXml is kept as raw text.
    /// </summary>
    public class FenceJobModel
    {

        /// <summary>
        /// JobName
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// Platform
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// JobID
        /// </summary>
        public string JobID { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// JobXML
        /// </summary>
        public string JobXml { get; set; }

        /// <summary>
        /// ParentJobID
        /// </summary>
        public string ParentJobID { get; set; }
    }
}
