/*
 * Holds one typed email entry; DataContract output stores both properties, while XmlSerializer
 * output omits Address, which carries XmlIgnore.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WP7_WritingAndReadingFromIsolatedStorage.Models
{
    [DataContract]
    public class EmailAddresses
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        [XmlIgnore]
        public string Address { get; set; }

    }
}
