using System.Collections.Generic;

namespace Utility.Model
{
    /// <summary>
    /// Keeps GUIDs and the publish date as strings, unparsed. CategoryGuid stays null until someone
    /// assigns it, so read it with a null check.
    /// </summary>
    public class MetadataInfoModel
    {
        /// <summary>
        /// UpdateGuid
        /// </summary>
        public string UpdateGuid { get; set; }

        /// <summary>
        /// RevisionNumber
        /// </summary>
        public int RevisionNumber { get; set; }

        /// <summary>
        /// UpdateStatus
        /// </summary>
        public string UpdateStatus { get; set; }

        /// <summary>
        /// UpdateType
        /// </summary>
        public string UpdateType { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// MoreInfoURL
        /// </summary>
        public string MoreInfoUrl { get; set; }

        /// <summary>
        /// KnowledgeBaseArticleID
        /// </summary>
        public string KbArticleId { get; set; }

        /// <summary>
        /// CategoryID
        /// </summary>
        public List<string> CategoryGuid { get; set; }

        /// <summary>
        /// PublishedDate
        /// </summary>
        public string PublishedDate { get; set; }

        /// <summary>
        /// ClassificationGUID
        /// </summary>
        public string ClassificationGUID { get; set; }
    }
}
