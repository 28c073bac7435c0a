// Stands in for Microsoft.Phone: the frame that shows the app's pages, and the page itself.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : UIElement
    {
        public object Content { get; private set; }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Makes the page whose XAML, among the app's embedded resources, the URI names.
        public void Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var name = "." + source.OriginalString.TrimStart('/');
            var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(name));
            if (resource == null)
            {
                var args = new NavigationFailedEventArgs();
                NavigationFailed?.Invoke(this, args);
                if (!args.Handled)
                    throw new FileNotFoundException("No XAML of the app is named " + source);
                return;
            }

            using (var stream = assembly.GetManifestResourceStream(resource))
            {
                var pageClass = (string)XElement.Load(stream).Attribute(XamlLoader.X + "Class");
                Content = Activator.CreateInstance(assembly.GetType(pageClass));
            }
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }

    public class PhoneApplicationPage : UIElement
    {
        // On the phone the build generates this from the page's XAML; here its embedded XAML is read.
        public void InitializeComponent()
        {
            Names = XamlLoader.Load(this);
        }
    }
}
