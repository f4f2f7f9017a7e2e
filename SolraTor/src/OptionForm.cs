using System;
using System.Windows.Forms;
using DataManager.CommClass;

namespace SolraTor
{
    public partial class OptionForm : Form
    {
        private DataManagerOption _Option;

        /// <summary>
        /// The option passed in, edited in place when the dialog closes with OK.
        /// </summary>
        public DataManagerOption Option
        {
            get { return _Option; }
        }

        public OptionForm(int langidx, DataManagerOption option)
        {
            InitializeComponent();

            Common.SetLanguage(this, langidx, typeof(OptionForm));

            _Option = option;

            // UnitOfQ 0 is Ah; any other value is C.
            rbtnAh.Checked = (_Option.UnitOfQ == 0);
            rbtnC.Checked = (_Option.UnitOfQ != 0);
            cbTimeFormat.SelectedIndex = _Option.TimeFormat;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _Option.UnitOfQ = rbtnC.Checked ? 1 : 0;
            _Option.TimeFormat = cbTimeFormat.SelectedIndex;
        }
    }
}
