using System;
using System.Globalization;

namespace ValidationControls
{
    /// <summary>
    /// Input checks shared by the programs. Parsing follows the current culture, as the callers
    /// convert the text afterwards with the culture-sensitive Convert methods.
    /// </summary>
    public class ValidationMethods
    {
        public bool isNumeric(string val, NumberStyles NumberStyle)
        {
            Double result;
            // The style is applied exactly; a value past Int32 range (such as a tick count) passes.
            return Double.TryParse(val, NumberStyle,
                CultureInfo.CurrentCulture, out result);
        }
    }
}
