// The start: plays the phone's part and no more. It creates the app, opens the page that the app's
// manifest names, and taps the buttons named on the command line, in order.
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using WP7_WritingAndReadingFromIsolatedStorage;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var app = new App();
            var manifest = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            var page = (string)manifest.Descendants().Single(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage");
            app.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative));

            foreach (var buttonName in args)
                ((Button)((PhoneApplicationPage)app.RootFrame.Content).FindName(buttonName)).Tap();
        }
    }
}
