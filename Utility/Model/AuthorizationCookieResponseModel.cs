namespace Utility.Model
{
    /// <summary>
    /// AuthorizationCookieResponseModel.
    /// </summary>
    /// <seealso cref="System.Object" />
    public class AuthorizationCookieResponseModel
    {
        /// <summary>
        /// Gets or sets the plug-in identifier.
        /// </summary>
        /// <value>The plug-in identifier.</value>
        public string PlugInID { get; set; }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public string CookieData { get; set; }
    }
}
