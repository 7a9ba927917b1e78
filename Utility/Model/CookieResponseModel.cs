namespace Utility.Model
{
    /// <summary>
    /// CookieResponseModel.
    /// </summary>
    /// <seealso cref="System.Object" />
    public class CookieResponseModel
    {
        /// <summary>
        /// Gets or sets the expiration.
        /// </summary>
        /// <value>The expiration.</value>
        public string Expiration { get; set; }

        /// <summary>
        /// Gets or sets the encrypted data.
        /// </summary>
        /// <value>The encrypted data.</value>
        public string EncryptedData { get; set; }
    }
}
