/*
 * Starts the WPF application with its UI culture aligned to the user's formatting culture.
 */
using System;
using System.Windows;
using System.Threading;
using System.Globalization;

namespace Converter
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>

    public partial class App : Application
    {
		public App() 
		{
			// Resource lookups then use the same culture as number and date formatting.
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
        }
    }
}
