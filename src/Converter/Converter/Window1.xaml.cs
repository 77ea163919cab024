using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Converter.Properties;

namespace Converter
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>

    public partial class Window1 : Window
    {
		#region properties

		/// <summary>
		/// The quantity being converted
		/// </summary>
        public Cymemex.TQuantity Quantity
		{ 
			// The cast relies on the items being added in TQuantity order. An index of -1 gives a
			// value that no switch case matches.
			get { return (Cymemex.TQuantity)typeCombo.SelectedIndex; }
		}

		/// <summary>
		/// The metric unit used in conversion
		/// </summary>
		public Cymemex.TLaMetricLength MetricLength
		{
			get { return (Cymemex.TLaMetricLength)metricCombo.SelectedIndex; }
		}

		/// <summary>
		/// The US unit used in conversion
		/// </summary>
		public Cymemex.TLaUsLength UsLength
		{
			get { return (Cymemex.TLaUsLength)usCombo.SelectedIndex; }
		}

		/// <summary>
		/// The metric temperature unit used in conversion
		/// </summary>
		public Cymemex.TLaMetricTemperature MetricTemperature
		{
			// Shares metricCombo with MetricLength. It means a temperature unit only while the
			// combo holds the temperature items.
			get { return (Cymemex.TLaMetricTemperature)metricCombo.SelectedIndex; }
		}

		/// <summary>
		/// The US temperature unit used in conversion
		/// </summary>
		public Cymemex.TLaUsTemperature UsTemperature
		{
			get { return (Cymemex.TLaUsTemperature)usCombo.SelectedIndex; }
		}

		/// <summary>
		/// The value on the left
		/// </summary>
		public double MetricValue
		{
			get
			{
				try
				{
					// Parses with the current culture. Empty, malformed or out-of-range text
					// throws and is read as zero.
					return Convert.ToDouble(metricText.Text);
				}
				catch
				{
					return 0.0;
				}
			}
			set
			{
				try
				{
					// Setting Text raises TextChanged on this box. The flag stops that handler
					// from converting back into the box the user is typing in.
					updating = true;
					// Formats with the current culture, so the getter can parse it again.
					metricText.Text = value.ToString("G");
				}
				finally
				{
					// The finally block clears the flag even if the assignment throws, so later
					// edits are not ignored.
					updating = false;
				}
			}
		}

		/// <summary>
		/// The value on the right
		/// </summary>
		public double UsValue
		{
			get
			{
				try
				{
					return Convert.ToDouble(usText.Text);
				}
				catch
				{
					return 0.0;
				}
			}
			set
			{
				try
				{
					updating = true;
					usText.Text = value.ToString("G");
				}
				finally
				{
					updating = false;
				}
			}
		}

		#endregion

		#region fields

        /// <summary>
        /// True only while a value setter is writing a text box.
        /// </summary>
        private bool updating = false;

		#endregion

		#region functions

		/// <Description>
		/// Adds a metric unit to the left combo.
		/// </Description>
		/// <param name="value">The unit to add</param>
		private void addMetric(string value)
		{
			metricCombo.Items.Add(value);
		}

		/// <Description>
		/// Adds a us unit to the right combo.
		/// </Description>
		/// <param name="value">The unit to add</param>
		private void addUs(string value)
		{
			usCombo.Items.Add(value);
		}

		#endregion
		
		#region constructors

		public Window1() 
		{
			InitializeComponent();
        }

		#endregion
		#region events

		/// <Description>
		/// Adds initial values to the quantity combo.
		/// </Description>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		private void WindowLoaded(object sender, RoutedEventArgs e)
		{
			Uri uri = new Uri("pack://application:,,,/Converter.ico", UriKind.RelativeOrAbsolute);
            Icon = BitmapFrame.Create(uri);

			// Added in TQuantity order, because Quantity casts the index.
			typeCombo.Items.Add(Properties.Resources.Length);
			typeCombo.Items.Add(Properties.Resources.Temperature);
			typeCombo.SelectedIndex = 0;
		}

		/// <summary>
		/// Closes the application
		/// </summary>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		private void ExitClicked(object sender, RoutedEventArgs e)
		{
			Application.Current.Shutdown();
		}

		/// <summary>
		/// Shows the application information
		/// </summary>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		private void AboutClicked(object sender, RoutedEventArgs e)
		{
			MessageBox.Show(Properties.Resources.Converter_is_an_application_that_converts_metric_units_to_US_units_and_back_, Properties.Resources.About_Converter, MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}

		/// <Description>
		/// Changes the units shown in combos depending of quantity.
		/// </Description>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		public void TypeChanged(Object sender, SelectionChangedEventArgs e)
		{
			// Clearing leaves SelectedIndex at -1 until the combos are refilled below.
			metricCombo.Items.Clear();
			usCombo.Items.Clear();

			switch (Quantity)
			{
				case Cymemex.TQuantity.qaLength:
					// Same order as TLaMetricLength.
					addMetric(Properties.Resources.Kilometers);
					addMetric(Properties.Resources.Meters);
					addMetric(Properties.Resources.Centimeters);
					addMetric(Properties.Resources.Millimeters);		
					addUs(Properties.Resources.Miles);
					addUs(Properties.Resources.Yards);
					addUs(Properties.Resources.Feet);
					addUs(Properties.Resources.Inches);
					break;

				case Cymemex.TQuantity.qaTemperature:
					// Same order as TLaMetricTemperature.
					addMetric(Properties.Resources.Celsius);
					addMetric(Properties.Resources.Kelvin);
					addUs(Properties.Resources.Fahrenheit);
					break;
			}

			// Selecting index 0 keeps the unit getters from returning -1 after the lists change.
			metricCombo.SelectedIndex = 0;
			usCombo.SelectedIndex = 0;
		}

		/// <Description>
		/// Converts the metric value to US value when the user enters a value to the left.
		/// </Description>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		private void MetricTextChanged(object sender, TextChangedEventArgs e)
		{
			// The check skips programmatic writes. It also skips empty text, so clearing a box
			// does not write the converted zero into the other box.
			if (updating || metricText.Text == "")
				return;
			
            switch (Quantity)
			{
				case Cymemex.TQuantity.qaLength:
					// Unparsable text counts as zero, so the other box shows the conversion of
					// zero.
					UsValue = Cymemex.Measurements.metricLengthToUsLength(MetricValue, MetricLength, UsLength);
					break;	

				case Cymemex.TQuantity.qaTemperature:
					UsValue = Cymemex.Measurements.metricTemperatureToUsTemperature(MetricValue, MetricTemperature, UsTemperature);
					break;		
			}
		}

		/// <Description>
		/// Converts the US value to metric  value when the user enters a value on the right.
		/// </Description>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		private void UsTextChanged(object sender, TextChangedEventArgs e)
		{
			// Same guard as MetricTextChanged, mirrored for the right box.
			if (updating || usText.Text == "")
				return;

			switch (Quantity)
			{
				case Cymemex.TQuantity.qaLength:
					MetricValue = Cymemex.Measurements.usLengthToMetricLength(UsValue, UsLength, MetricLength);
					break;		
			
				case Cymemex.TQuantity.qaTemperature:
					MetricValue = Cymemex.Measurements.usTemperatureToMetricTemperature(UsValue, UsTemperature, MetricTemperature);
					break;		
			}
		}

		#endregion
	}
    /* End of file */
}
