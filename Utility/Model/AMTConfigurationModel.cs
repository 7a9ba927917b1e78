using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    /// <summary>
    /// AMTConfigurationModel.
    /// </summary>
    /// <seealso cref="System.Object" />
    [XmlRoot("AMTConfiguration")]
    [Serializable]
    public class AMTConfigurationModel
    {
        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>The username.</value>
        public string AMTUsername { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string AMTPassword { get; set; }

        /// <summary>
        /// Gets or sets username.
        /// </summary>
        /// <value>The username.</value>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets password.
        /// </summary>
        /// <value>The password.</value>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the MPS.
        /// </summary>
        /// <value>The MPSServer.</value>
        public string MPSServer { get; set; }

        /// <summary>
        /// Gets or sets the name of the common.
        /// </summary>
        /// <value>The name of the common.</value>
        public string CommonName { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public int Port { get; set; }
    }
}
