namespace Utility.Model
{
    /// <summary>
    /// CertificateModel.
    /// </summary>
    /// <seealso cref="System.Object" />
    public class CertificateModel
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CertificateModel"/> is scep.
        /// </summary>
        /// <value><c>true</c> if scep; otherwise, <c>false</c>.</value>
        public bool scep { get; set; }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public string Data { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        public string GUID { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the type of the credential.
        /// </summary>
        /// <value>The type of the credential.</value>
        public string CredentialType { get; set; }

        /// <summary>
        /// Gets or sets the scep override.
        /// </summary>
        /// <value>The scep override.</value>
        public bool SCEPOverride { get; set; }

        /// <summary>
        /// Gets or sets the address ca server.
        /// </summary>
        /// <value>The caserver.</value>
        public string AddressCaServer { get; set; }

        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        /// <value>The name of the template.</value>
        public string TemplateName { get; set; }

        /// <summary>
        /// Gets or sets the wildcard.
        /// </summary>
        /// <value>The wildcard.</value>
        public string Wildcard { get; set; }

        /// <summary>
        /// Gets or sets the certificate renewal.
        /// </summary>
        /// <value>The certificate renewal.</value>
        public int CertificateRenewal { get; set; }

        /// <summary>
        /// Gets or sets the certificate renewal unit.
        /// </summary>
        /// <value>The certificate renewal unit.</value>
        public string CertificateRenewalUnit { get; set; }

        /// <summary>
        /// Gets or sets the SAN wildcard.
        /// </summary>
        /// <value>The SAN wildcard.</value>
        public string SANWildcard { get; set; }

        /// <summary>
        /// Gets or sets the otpusername.
        /// </summary>
        /// <value>The otpusername.</value>
        public string OTPusername { get; set; }

        /// <summary>
        /// Gets or sets the otppassword.
        /// </summary>
        /// <value>The otppassword.</value>
        public string OTPpassword { get; set; }

        /// <summary>
        /// Gets or sets the store location.
        /// </summary>
        /// <value>The store location.</value>
        public string StoreLocation { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber { get; set; }
    }
}
