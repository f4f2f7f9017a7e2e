/*
 * Shows the about dialog: once the controls exist, SetLanguage applies the chosen language and
 * fills the product name, version and maker labels from localized resources.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DataManager.CommClass;

namespace SolraTor
{
    public partial class AboutBox : Form
    {
        public AboutBox(int langidx)
        {
            InitializeComponent();

            // Runs after InitializeComponent because it writes to the labels that call creates.
            SetLanguage(langidx);
        }

        /// <summary>
        /// Product name, version and maker come from the application's resources in the chosen language.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            // Setting the culture first matters, since each resource property below looks up its
            // string in that culture.
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(AboutBox));

            this.labelProductName.Text = Properties.Resources.AppName;
            this.labelVersion.Text = string.Format(Properties.Resources.Version, Assembly.GetExecutingAssembly().GetName().Version);
            this.labelCompanyName.Text = Properties.Resources.Manufacturer;
        }
    }
}
