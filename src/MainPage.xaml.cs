/*
 * Writes a fixed sample Person with two email entries to isolated storage through two helpers, one
 * using DataContractSerializer and the other XmlSerializer, each with its own fixed file; matching
 * buttons read those files back either as a Person or as raw text shown in message boxes.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using WP7_WritingAndReadingFromIsolatedStorage.Models;
using WP7_WritingAndReadingFromIsolatedStorage.Storage;
using System.Collections.ObjectModel;

namespace WP7_WritingAndReadingFromIsolatedStorage
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void WriteButton_Click(object sender, RoutedEventArgs e)
        {
            // Each click replaces the previous file, since the helper opens it with
            // FileMode.Create.
            var person = new Person {FirstName = "Daldevik", LastName = "Demo", EmailAddresseses = new ObservableCollection<EmailAddresses>{new EmailAddresses{ Type="Personal", Address="demo@mail.example"}, new EmailAddresses{ Type="Personal", Address = "demo@mail.example"}}};

            var helper = new DataContractIsolatedStorageHelper();
            helper.WriteToFile(person);
        }

        private void ReadButton_Click(object sender, RoutedEventArgs e)
        {
            var helper = new DataContractIsolatedStorageHelper();
            var person = helper.ReadFromFile<Person>();
        }

        private void WriteXmlButton_Click(object sender, RoutedEventArgs e)
        {
            // This serializer skips Address because of its XmlIgnore attribute, so only Type is
            // stored for each entry.
            var person = new Person { FirstName = "Daldevik", LastName = "Demo", EmailAddresseses = new ObservableCollection<EmailAddresses> { new EmailAddresses { Type = "Personal", Address = "demo@mail.example" }, new EmailAddresses { Type = "Personal", Address = "demo@mail.example" } } };

            var helper = new XmlIsolatedStorageHelper();
            helper.WriteToFile(person);
        }

        private void ReadXmlButton_Click(object sender, RoutedEventArgs e)
        {
            var helper = new XmlIsolatedStorageHelper();
            var person = helper.ReadFromFile<Person>();
        }

        private void ReadRawButton_Click(object sender, RoutedEventArgs e)
        {
            // A file that was never written is created empty, so its box shows nothing; the XML
            // text has no Address elements, unlike the DataContract text.
            var helper = new XmlIsolatedStorageHelper();
            var data = helper.ReadFromFileRaw();
            MessageBox.Show(data);

            var dhelper = new DataContractIsolatedStorageHelper();
            var ddata = dhelper.ReadFromFileRaw();
            MessageBox.Show(ddata);
        }
    }
}
