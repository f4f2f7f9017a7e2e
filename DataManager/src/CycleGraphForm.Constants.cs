/*
 * Holds the label lists for the cycle graph's axis choices, plus a delegate signature that takes a
 * grid row and a status.
 */
using C1.Win.C1FlexGrid;
using NationalInstruments.UI;
using System.Windows.Forms;
using DataManager.CommClass;

namespace DataManager
{
	public partial class CycleGraphForm : Form
	{
		/// <summary>
		/// Signature for a callback that receives a grid, one of its rows and a status value.
		/// </summary>
		private delegate void SetProgressCallback(C1.Win.C1FlexGrid.C1FlexGrid flexgrid, C1.Win.C1FlexGrid.Row row, DataManager.CommClass.StatusString status);

		#region Constants

		/// <summary>
		/// Index 0 is "None"; entry i+1 matches Y1AxesString entry i.
		/// </summary>
		public string[] YOtherAxesString = { "None", "Ch Q", "Dch Q", "Ch P", "Dch P", "Accumulate Q", "Coulomb Eff.", "Ch Wh", "Dch Wh", "Accumulate Wh", "Energy Eff.", "Min V", "Max V", "Ch Vavg", "Dch Vavg", "Vavg" };
		public string[] Y1AxesString = { "Ch Q", "Dch Q", "Ch P", "Dch P", "Accumulate Q", "Coulomb Eff.", "Ch Wh", "Dch Wh", "Accumulate Wh", "Energy Eff.", "Min V", "Max V", "Ch Vavg", "Dch Vavg", "Vavg" };
		/// <summary>
		/// Index 0 is "Cycle No."; the remaining entries match Y1AxesString in order.
		/// </summary>
		public string[] XAxesString = { "Cycle No.", "Ch Q", "Dch Q", "Ch P", "Dch P", "Accumulate Q", "Coulomb Eff.", "Ch Wh", "Dch Wh", "Accumulate Wh", "Energy Eff.", "Min V", "Max V", "Ch Vavg", "Dch Vavg", "Vavg" };

		#endregion Constants
	}
}
