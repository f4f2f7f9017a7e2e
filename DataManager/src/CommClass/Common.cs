using System;
using System.Globalization;
using System.Windows.Forms;

namespace DataManager.CommClass
{
    public static class Common
    {
        /// <summary>
        /// Applies the language (0: English, 1: Korean) to the form through the resources of
        /// formType, as CommonLib.CoCulture does. Returns the culture for Properties.Resources.Culture.
        /// </summary>
        public static CultureInfo SetLanguage(Form form, int langidx, Type formType, object option = null)
        {
            return CommonLib.CoCulture.SetLanguage(form, langidx, formType, option);
        }
    }
}
