/*
 * Serialized as a RecoveryKey element: a drive letter with its volume key protectors, the list
 * null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.Model
{
    [Serializable]
    [XmlType("RecoveryKey")]
    public class RecoveryKeyModel
    {
        public String DriveLetter { get; set; }

        public List<VolumeKeyProtectorModel> VolumeKeyProtectors { get; set; }
    }
}
