/*
 * Holds a name and a list of email entries; DataContractSerializer writes only the DataMember
 * properties, which here are all three.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace WP7_WritingAndReadingFromIsolatedStorage.Models
{
    [DataContract]
    public class Person
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public ObservableCollection<EmailAddresses> EmailAddresseses { get; set; }
    }
}
