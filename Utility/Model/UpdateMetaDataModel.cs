/*
 * Wraps one list of metadata entries; the list is null until the setter assigns one, and the
 * getter hands back that same instance.
 */
namespace Utility.Model
{
    using System.Collections.Generic;

    public class UpdateMetaDataModel
    {
        private List<MetadataInfoModel> updateMetadataList; 

        public List<MetadataInfoModel> UpdateMetadataList
        {
            get
            {
                return this.updateMetadataList;
            }

            set
            {
                this.updateMetadataList = value;
            }
        }
    }
}
