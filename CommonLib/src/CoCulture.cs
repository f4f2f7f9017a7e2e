using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace CommonLib
{
    /// <summary>
    /// Program language index (0 English, 1 Korean) to culture, and re-applying a form's localized resources.
    /// </summary>
    public static class CoCulture
    {
        public static CultureInfo GetCultureInfo(int langIdx)
        {
            return langIdx == 1 ? new CultureInfo("ko-KR") : new CultureInfo("en-US");
        }

        /// <summary>
        /// Applies the resources of T for the language to the form ("$this", so the caption too) and to every
        /// child control and menu/tool strip item by name, and returns the culture.
        /// </summary>
        public static CultureInfo SetLanguage<T>(Form self, int langIdx, object obj = null)
        {
            return SetLanguage(self, langIdx, typeof(T), obj);
        }

        /// <summary>
        /// The same, with the type whose resources apply given at run time.
        /// </summary>
        public static CultureInfo SetLanguage(Form self, int langIdx, System.Type resourceType, object obj = null)
        {
            CultureInfo culture = GetCultureInfo(langIdx);
            ComponentResourceManager resources = new ComponentResourceManager(resourceType);
            System.Drawing.Size size = self.ClientSize;     // the window keeps the size it has now
            resources.ApplyResources(self, "$this", culture);
            self.ClientSize = size;
            ApplyToChildren(resources, self, culture);
            return culture;
        }

        static void ApplyToChildren(ComponentResourceManager resources, Control parent, CultureInfo culture)
        {
            foreach (Control ctrl in parent.Controls)
            {
                System.Drawing.Rectangle bounds = ctrl.Bounds;  // and so does each control
                resources.ApplyResources(ctrl, ctrl.Name, culture);
                ctrl.Bounds = bounds;
                ToolStrip strip = ctrl as ToolStrip;
                if (strip != null)
                    ApplyToItems(resources, strip.Items, culture);
                ApplyToChildren(resources, ctrl, culture);
            }
        }

        static void ApplyToItems(ComponentResourceManager resources, ToolStripItemCollection items, CultureInfo culture)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name, culture);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    ApplyToItems(resources, dropDown.DropDownItems, culture);
            }
        }
    }
}
