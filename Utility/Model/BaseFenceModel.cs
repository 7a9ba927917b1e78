namespace Utility.Model
{
    /// <summary>
    /// BaseFenceModel.
    /// </summary>
    /// <seealso cref="System.Object" />
    public class BaseFenceModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether [enable fence].
        /// </summary>
        /// <value><c>true</c> if [enable fence]; otherwise, <c>false</c>.</value>
        public bool EnableFence { get; set; }

        /// <summary>
        /// Gets or sets the Fence OUT.
        /// </summary>
        /// <value>The Fence OUT.</value>
        public FenceJobModel[] JobOut { get; set; }

        /// <summary>
        /// Gets or sets the Fence In.
        /// </summary>
        /// <value>The Fence In.</value>
        public FenceJobModel[] JobIn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Fence job in device alert].
        /// </summary>
        /// <value><c>true</c> if [Fence job in device alert]; otherwise, <c>false</c>.</value>
        public bool FenceJobInDeviceAlert { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Fence job in MDM alert].
        /// </summary>
        /// <value><c>true</c> if [Fence job in MDM alert]; otherwise, <c>false</c>.</value>
        public bool FenceJobInMDMAlert { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Fence job in email alert].
        /// </summary>
        /// <value><c>true</c> if [Fence job in email alert]; otherwise, <c>false</c>.</value>
        public bool FenceJobInEmailAlert { get; set; }

        /// <summary>
        /// Gets or sets the Fence in email identifier.
        /// </summary>
        /// <value>The Fence in email identifier.</value>
        public string FenceJobInEmailId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Fence job out device alert].
        /// </summary>
        /// <value><c>true</c> if [Fence job out device alert]; otherwise, <c>false</c>.</value>
        public bool FenceJobOutDeviceAlert { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Fence job out MDM alert].
        /// </summary>
        /// <value><c>true</c> if [Fence job out MDM alert]; otherwise, <c>false</c>.</value>
        public bool FenceJobOutMDMAlert { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Fence job out email alert].
        /// </summary>
        /// <value><c>true</c> if [Fence job out email alert]; otherwise, <c>false</c>.</value>
        public bool FenceJobOutEmailAlert { get; set; }

        /// <summary>
        /// Gets or sets the Fence out email identifier.
        /// </summary>
        /// <value>The Fence out email identifier.</value>
        public string FenceJobOutEmailId { get; set; }
    }
}
