/*
 * Carries a firewall policy made of an enabled flag, an integer list mode and the domain names it
 * covers.
 */
using System.Collections.Generic;

namespace Utility.Model
{
    public class FirewallPolicyModel
    {
        /// <summary>
        /// FirewallModel Constructor
        /// </summary>
        /// <param name="domainName"></param>
        public FirewallPolicyModel(List<string> domainName)
        {
            // Keeps the caller's list reference, not a copy, so later edits to that list show
            // through DomainNames.
            this.DomainNames = domainName;
        }

        public bool PolicyEnabled { get; set; }

        public int IsBlacklist { get; set; }
        /// <summary>
        /// DomainName
        /// </summary>
        public List<string> DomainNames { get; set; }
    }
}
