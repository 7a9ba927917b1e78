/*
 * Carries a protector ID and its numerical password as strings for XML serialization.
 */
namespace Utility.Model
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlType names this type VolumeKeyProtector in XML; with no constructor declared, the
    /// implicit parameterless one lets XmlSerializer create instances.
    /// </summary>
    [Serializable]
    [XmlType("VolumeKeyProtector")]
    public class VolumeKeyProtectorModel
    {
        private string protectId;

        private string numericalPassword;

        public string ProtectorID
        {
            get
            {
                return this.protectId;
            }

            set
            {
                this.protectId = value;
            }
        }

        public string NumericalPassword
        {
            get
            {
                return this.numericalPassword;
            }

            set
            {
                this.numericalPassword = value;
            }
        }
    }
}
