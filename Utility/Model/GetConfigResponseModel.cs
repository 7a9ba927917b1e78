namespace Utility.Model
{
    /// <summary>
    /// Holds the plug-in id and the service address from a configuration reply.
    /// </summary>
    public class GetConfigResponseModel
    {
        /// <summary>
        /// PlugInID
        /// </summary>
        public string PlugInID { get; set; }

        /// <summary>
        /// ServiceURL
        /// </summary>
        public string ServiceUrl { get; set; }
    }
}
