namespace Utility.Model
{
    public class MacDetailsModel
    {
        /// <summary>
        /// MacDetailsModel
        /// </summary>
        /// <param name="_macAddress"></param>
        /// <param name="_adapterName"></param>
        /// <param name="_interfaceType"></param>
        public MacDetailsModel(string _macAddress, string _adapterName, Enums.InterfaceType _interfaceType)
        {
            MacAddress = _macAddress;
            AdapterName = _adapterName;
            InterfaceType = _interfaceType;
        }

        /// <summary>
        /// MacAddress
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// AdapterName
        /// </summary>
        public string AdapterName { get; set; }

        /// <summary>
        /// InterfaceType
        /// </summary>
        public Enums.InterfaceType InterfaceType { get; set; }

    }
}
