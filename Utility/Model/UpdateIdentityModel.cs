/*
 * Pairs an update identifier, kept as a string and never parsed here, with an integer revision
 * number; both properties pass values straight to their fields.
 */
namespace Utility.Model
{
    public class UpdateIdentityModel
    {
        private string updateGuid;

        private int revisionNumber;

        public string UpdateGuid
        {
            get
            {
                return this.updateGuid;
            }

            set
            {
                this.updateGuid = value;
            }
        }

        public int RevisionNumber
        {
            get
            {
                return this.revisionNumber;
            }

            set
            {
                this.revisionNumber = value;
            }
        }
    }
}
