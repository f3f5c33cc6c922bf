/*
 * Turns a boolean binding value into an indicator brush: true gives yellow, or orange when the
 * parameter is "WARNING", and false gives transparent. Conversion runs one way only.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace PelvoZa.libSvCommonUtilities.Converters
{
	public class ConvertIndicatorBrushFromBool : System.Windows.Data.IValueConverter
	{
	    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	    {
            Brush resultBrush = new SolidColorBrush(Colors.Transparent);

            // Unboxing throws if the bound value is null or is not a bool.
            bool boolValue = (System.Boolean) value;

            if (boolValue)
		    {
		        // Check the parameter
                if (parameter == null)
		        {
		            resultBrush = new SolidColorBrush(Colors.Yellow);
		        }
                else if ((string)parameter == "WARNING")
                {
                    resultBrush = new SolidColorBrush(Colors.Orange);
                }
		    }

            return resultBrush;
	    }

	    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
	    }
	}
}
