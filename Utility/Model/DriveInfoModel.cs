namespace Utility.Model
{
    /// <summary>
    /// Has no parameterless constructor, so XmlSerializer cannot build it.
    /// </summary>
    public class DriveInfoModel
    {
        /// <summary>
        /// DriveInfoModel constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="availStorage"></param>
        /// <param name="totalStorage"></param>
        public DriveInfoModel(string name, long availStorage, long totalStorage)
        {
            DriveName = name;
            AvailableStorage = availStorage;
            TotalStorage = totalStorage;
        }

        /// <summary>
        /// DriveName
        /// </summary>
        public string DriveName { get; set; }

        /// <summary>
        /// AvailableStorage
        /// </summary>
        public long AvailableStorage { get; set; }

        /// <summary>
        /// TotalStorage
        /// </summary>
        public long TotalStorage { get; set; }

    }
}
