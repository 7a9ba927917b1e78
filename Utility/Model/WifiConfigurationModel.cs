/*
 * Describes one Wi-Fi network setup: network name, user name, password, security type, and two
 * flags for automatic connection and hidden networks. All values are set together through the
 * constructor, and each property afterwards reads or writes its field without checks.
 */
namespace Utility.Model
{
    using Enums;

    public class WifiConfigurationModel
    {
        private string ssid;
        private string userName;
        private WifiSecurityType securityType;
        /// <summary>
        /// Held as an ordinary string exactly as passed in; nothing here masks or clears it.
        /// </summary>
        private string password;
        private bool autoConnect;
        private bool hiddenNetwork;

        /// <summary>
        /// Parameter order differs from field order: password comes before securityType, so
        /// positional callers must follow this signature. Each value goes through its property
        /// rather than straight to the field.
        /// </summary>
        public WifiConfigurationModel(string ssid, string userName, string password, WifiSecurityType securityType, bool autoConnect, bool hiddenNetwork)
        {
            this.SSID = ssid;
            this.UserName = userName;
            this.Password = password;
            this.SecurityType = securityType;
            this.AutoConnect = autoConnect;
            this.HiddenNetwork = hiddenNetwork;
        }

        public string SSID
        {
            get
            {
                return this.ssid;
            }

            set
            {
                this.ssid = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.userName;
            }

            set
            {
                this.userName = value;
            }
        }

        public WifiSecurityType SecurityType
        {
            get
            {
                return this.securityType;
            }

            set
            {
                this.securityType = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }

            set
            {
                this.password = value;
            }
        }

        public bool AutoConnect
        {
            get
            {
                return this.autoConnect;
            }

            set
            {
                this.autoConnect = value;
            }
        }

        public bool HiddenNetwork 
        {
            get
            {
                return this.hiddenNetwork;
            }

            set
            {
                this.hiddenNetwork = value;
            }
        }
    }
}
