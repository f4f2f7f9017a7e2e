using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace DataManager.CommClass
{
    public static class Common
    {
        /// <summary>
        /// Applies the language (0: English, 1: Korean) to the form through the resources of
        /// formType, the same work as CommonLib.CoCulture.SetLanguage&lt;T&gt;, which does it. Returns
        /// the culture for Properties.Resources.Culture.
        /// </summary>
        public static CultureInfo SetLanguage(Form form, int langidx, Type formType, object option = null)
        {
            MethodInfo method = typeof(CommonLib.CoCulture).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .First(m => m.Name == "SetLanguage" && m.IsGenericMethodDefinition && m.GetParameters().Length == 3)
                .MakeGenericMethod(formType);
            try
            {
                return (CultureInfo)method.Invoke(null, new object[] { form, langidx, option });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
