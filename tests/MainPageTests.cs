/*
 * Drives the app through the buttons on its main page and checks what the two storage helpers read
 * back from isolated storage. The constructor clears the stored files and opens the manifest's
 * default page, so each test taps buttons on a fresh page. Write tests read the person back with
 * the matching helper. The raw-read test captures console output, which is where MessageBox.Show
 * writes off the phone.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;
using WP7_WritingAndReadingFromIsolatedStorage.Models;
using WP7_WritingAndReadingFromIsolatedStorage.Storage;
using Xunit;

namespace WP7_WritingAndReadingFromIsolatedStorage.Tests
{
    // One class, since all the tests share one isolated store and xunit runs a class's tests in turn.
    public class MainPageTests
    {
        /// <summary>
        /// Each test gets a new instance, so this App becomes Application.Current, which Navigate
        /// and Button.Tap look up.
        /// </summary>
        private readonly App app = new App();

        // Each test starts from an empty store, and from the app opened at the page that its manifest
        // names, as the phone opens it.
        public MainPageTests()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Clearing both files makes reads fail until a write;
                // ReadThrowsBeforeWriteAndSucceedsAfter depends on this.
                store.DeleteFile("Veldevel.data");
                store.DeleteFile("Veldevel.xdata");
            }
            var manifest = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            var page = (string)manifest.Descendants().Single(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage");
            app.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative));
        }

        /// <summary>
        /// The cast fails if navigation opened another page, and an unknown name makes FindName
        /// return null, so Tap then throws.
        /// </summary>
        private void Tap(string buttonName)
        {
            ((Button)((MainPage)app.RootFrame.Content).FindName(buttonName)).Tap();
        }

        [Fact]
        public void StartShowsMainPage()
        {
            Assert.IsType<MainPage>(app.RootFrame.Content);
            Assert.Same(app.RootFrame, app.RootVisual);
        }

        [Fact]
        public void WriteStoresPersonWithBothEntries()
        {
            Tap("WriteButton");

            var person = new DataContractIsolatedStorageHelper().ReadFromFile<Person>();
            Assert.Equal("Daldevik", person.FirstName);
            Assert.Equal("Demo", person.LastName);
            Assert.Equal(2, person.EmailAddresseses.Count);
            // Both entries carry the same type and address.
            Assert.All(person.EmailAddresseses, e => Assert.Equal(("Personal", "demo@mail.example"), (e.Type, e.Address)));
        }

        [Fact]
        public void ReadThrowsBeforeWriteAndSucceedsAfter()
        {
            // The exception escapes Tap because no UnhandledException handler marks it handled;
            // its exact type is left open.
            Assert.ThrowsAny<Exception>(() => Tap("ReadButton"));

            Tap("WriteButton");
            Tap("ReadButton");
        }

        [Fact]
        public void WriteXmlStoresPersonWithoutAddresses()
        {
            Tap("WriteXmlButton");

            var person = new XmlIsolatedStorageHelper().ReadFromFile<Person>();
            Assert.Equal("Daldevik", person.FirstName);
            Assert.Equal("Demo", person.LastName);
            Assert.Equal(2, person.EmailAddresseses.Count);
            // The XML form keeps each entry's Type but not its Address, which reads back as null.
            Assert.All(person.EmailAddresseses, e => Assert.Equal(("Personal", null), (e.Type, e.Address)));
        }

        [Fact]
        public void ReadXmlSucceedsAfterWriteXml()
        {
            Tap("WriteXmlButton");
            Tap("ReadXmlButton");
        }

        [Fact]
        public void ReadRawShowsXmlThenDataContractText()
        {
            Tap("WriteButton");
            Tap("WriteXmlButton");
            var shown = new StringWriter();
            var standardOutput = Console.Out;
            // The finally block restores standard output, so later output is not captured even if
            // the tap throws.
            Console.SetOut(shown);
            try
            {
                Tap("ReadRawButton");
            }
            finally
            {
                Console.SetOut(standardOutput);
            }

            var xmlText = new XmlIsolatedStorageHelper().ReadFromFileRaw();
            var dataContractText = new DataContractIsolatedStorageHelper().ReadFromFileRaw();
            // Console.WriteLine ends each shown text with a newline, with the XML text shown
            // first.
            Assert.Equal(xmlText + Environment.NewLine + dataContractText + Environment.NewLine, shown.ToString());
            Assert.Contains("<Type>Personal</Type>", xmlText);
            Assert.DoesNotContain("demo@mail.example", xmlText);
            Assert.Contains("<Address>demo@mail.example</Address>", dataContractText);
        }
    }
}
