// Stands in for the phone's Silverlight runtime: a button that a test or the start taps.
using System;
using System.Windows;

namespace System.Windows.Controls
{
    public class Button : UIElement
    {
        public event RoutedEventHandler Click;

        // A tap raises Click; an exception that no UnhandledException handler handles goes on out,
        // as on the phone, where the app then closes.
        public void Tap()
        {
            try
            {
                Click?.Invoke(this, new RoutedEventArgs());
            }
            catch (Exception)
            {
                if (!Application.Current.HandleException())
                    throw;
            }
        }
    }
}
