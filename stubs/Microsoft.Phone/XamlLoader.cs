// Stands in for the phone's Silverlight runtime: reads the embedded XAML of an app or page, as the
// phone reads it from the app's package, making only the elements whose type this stand-in holds.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Makes each element it holds, registers its x:Name and connects each event attribute to the
        // owner's method of that name; returns the names registered.
        internal static Dictionary<string, object> Load(object owner)
        {
            var names = new Dictionary<string, object>();
            var type = owner.GetType();
            using (var stream = type.Assembly.GetManifestResourceStream(type.FullName + ".xaml"))
            {
                foreach (var element in XElement.Load(stream).Descendants())
                {
                    var ns = element.Name.NamespaceName;
                    var clrNamespace = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
                    var elementType = typeof(XamlLoader).Assembly.GetType(clrNamespace + "." + element.Name.LocalName);
                    if (elementType == null)
                        continue;

                    var instance = Activator.CreateInstance(elementType);
                    var name = (string)element.Attribute(X + "Name");
                    if (name != null)
                        names[name] = instance;
                    foreach (var attribute in element.Attributes())
                    {
                        var handledEvent = elementType.GetEvent(attribute.Name.LocalName);
                        if (handledEvent != null)
                            handledEvent.AddEventHandler(instance, Delegate.CreateDelegate(handledEvent.EventHandlerType, owner, attribute.Value));
                    }
                }
            }
            return names;
        }
    }
}
