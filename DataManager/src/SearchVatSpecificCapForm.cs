/*
 * Finds, for each cycle, the voltage at which charge and discharge capacity reach a percentage the
 * user enters of that cycle's total, and shows the results in a grid. The search button creates
 * one result entry per cycle from the supplied capacity list. Two separate passes over the data
 * file then fill in the charge voltage and the discharge voltage, and the grid is rebuilt from the
 * results. Both passes use the file name and capacity list stored by the constructor, and each
 * reads the percentage from the text box itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LantaDor.Data;

namespace DataManager
{
    public partial class SearchVatSpecCapForm : Form
    {
        /// <summary>
        /// Path of the data file, which each search pass reopens and reads from the start.
        /// </summary>
        private string _DataFileName { get; set; }

        /// <summary>
        /// Total capacities per cycle that act as the 100% reference; their cycle numbers become
        /// the result keys.
        /// </summary>
        private List<CycleQData> _CycleQDataList { get; set; }

        public SearchVatSpecCapForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves both fields null, so a search needs the values
        /// stored here.
        /// </summary>
        public SearchVatSpecCapForm(string datafilename, List<CycleQData> cycQdataList, int langIdx)
        {
            InitializeComponent();

            CommonLib.CoCulture.SetLanguage<SearchVatSpecCapForm>(this, langIdx, null);

            _DataFileName = datafilename;
            _CycleQDataList = cycQdataList;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Keeps only the header row, so a search that throws leaves an empty grid rather than
            // old results.
            c1FlexGrid.Rows.Count = 1;

            DataFileReader reader = new DataFileReader();
            reader.Open(_DataFileName);
            reader.Close();

            Dictionary<int, CycleVData> cycVdataDict = new Dictionary<int, CycleVData>();

            // Dictionary.Add throws ArgumentException if the list holds the same cycle number
            // twice.
            for(int i = 0; i < _CycleQDataList.Count; i++)
            {
                cycVdataDict.Add(_CycleQDataList[i].CycleNo, new CycleVData());
            }

            // The order of the two passes does not matter, because each writes only its own field
            // of every entry.
            this.SetVatChgQ(cycVdataDict);
            this.SetVatDchgQ(cycVdataDict);

            this.UpdateFlexGrid(cycVdataDict);
        }

        /// <summary>
        /// Reads the file once and, for each cycle, stores the voltage of the first record whose
        /// charge capacity reaches the target, or of the record just before it if that one is
        /// closer.
        /// </summary>
        private void SetVatChgQ(Dictionary<int, CycleVData> cycVdataDict)
        {
            DataFileReader reader = new DataFileReader();
            reader.Open(_DataFileName);

            int pCycleNo = -1;
            UnitReportGeneralData pData = null;
            double findChgQ = 0d;
            // The text is a percentage, so "50" gives 0.5; empty or non-numeric text makes
            // double.Parse throw FormatException.
            double pct = double.Parse(tbAtCap.Text) / 100d;
            bool isfind = false;

            UnitReportGeneralData data;
            UnitReportCycleData cycData;
            int no;
            do
            {
                // A result of -2 means no usable record and is skipped; -1 ends the loop, but a
                // record returned with it is still processed.
                no = reader.ReadDatas(out data, out cycData, true);

                if(no != -2 && data != null)
                {
                    // GetCycdQdata returns null for a cycle missing from the capacity list, so
                    // every cycle in the file must be listed.
                    if(data.CycleNo != pCycleNo)
                    {
                        pCycleNo = data.CycleNo;

                        findChgQ = this.GetCycdQdata(pCycleNo).ChargeQ * pct;
                        isfind = false;
                    }

                    // After a match, the rest of the cycle's records are ignored; a cycle that
                    // never reaches the target keeps VatChgQ at 0.
                    if(!isfind)
                    {
                        if(data.ChgQ == findChgQ)
                        {
                            cycVdataDict[data.CycleNo].VatChgQ = data.Voltage;

                            isfind = true;
                        }
                        else if(data.ChgQ > findChgQ)
                        {
                            // pData is null only for the first record of the file.
                            if(pData == null)
                            {
                                cycVdataDict[data.CycleNo].VatChgQ = data.Voltage;
                            }
                            else
                            {
                                // Example: ChargeQ 100 at 50% gives target 50; a previous ChgQ of
                                // 48 at 3.6 V and a current 53 at 3.7 V give differences 3 and 2,
                                // so 3.6 V is stored; a tie also picks the previous record.
                                double pdiff = Math.Abs(data.ChgQ - findChgQ);
                                double ppdiff = Math.Abs(pData.ChgQ - findChgQ);

                                if(pdiff < ppdiff)
                                {
                                    cycVdataDict[data.CycleNo].VatChgQ = data.Voltage;
                                }
                                else if(pdiff >= ppdiff)
                                {
                                    cycVdataDict[data.CycleNo].VatChgQ = pData.Voltage;
                                }
                            }

                            isfind = true;
                        }
                    }

                    pData = data;
                }
            } while(no != -1);

            reader.Close();
        }

        /// <summary>
        /// Runs the same search as SetVatChgQ on discharge capacity against each cycle's DischargeQ
        /// and writes VatDchgQ.
        /// </summary>
        private void SetVatDchgQ(Dictionary<int, CycleVData> cycVdataDict)
        {
            DataFileReader reader = new DataFileReader();
            reader.Open(_DataFileName);

            int pCycleNo = -1;
            UnitReportGeneralData pData = null;
            double findDchgQ = 0d;
            double pct = double.Parse(tbAtCap.Text) / 100d;
            bool isfind = false;

            UnitReportGeneralData data;
            UnitReportCycleData cycData;
            int no;
            do
            {
                no = reader.ReadDatas(out data, out cycData, true);

                if(no != -2 && data != null)
                {
                    if(data.CycleNo != pCycleNo)
                    {
                        pCycleNo = data.CycleNo;

                        findDchgQ = this.GetCycdQdata(pCycleNo).DischargeQ * pct;
                        isfind = false;
                    }

                    if(!isfind)
                    {
                        if(data.DchgQ == findDchgQ)
                        {
                            cycVdataDict[data.CycleNo].VatDchgQ = data.Voltage;

                            isfind = true;
                        }
                        else if(data.DchgQ > findDchgQ)
                        {
                            if(pData == null)
                            {
                                cycVdataDict[data.CycleNo].VatDchgQ = data.Voltage;
                            }
                            else
                            {
                                double pdiff = Math.Abs(data.DchgQ - findDchgQ);
                                double ppdiff = Math.Abs(pData.DchgQ - findDchgQ);

                                if(pdiff < ppdiff)
                                {
                                    cycVdataDict[data.CycleNo].VatDchgQ = data.Voltage;
                                }
                                else if(pdiff >= ppdiff)
                                {
                                    cycVdataDict[data.CycleNo].VatDchgQ = pData.Voltage;
                                }
                            }

                            isfind = true;
                        }
                    }

                    pData = data;
                }

            } while(no != -1);

            reader.Close();
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching cycle number, or null if none
        /// matches.
        /// </summary>
        private CycleQData GetCycdQdata(int cycno)
        {
            for(int i = 0; i < _CycleQDataList.Count; i++)
            {
                if(_CycleQDataList[i].CycleNo == cycno) return _CycleQDataList[i];
            }

            return null;
        }

        private void UpdateFlexGrid(Dictionary<int, CycleVData> dict)
        {
            // Adds one row because row 0 is the header.
            c1FlexGrid.Rows.Count = dict.Count + 1;

            int row = 1;
            foreach(KeyValuePair<int, CycleVData> item in dict)
            {
                // The displayed cycle number is the stored number plus one.
                int cyc = item.Key + 1;
                CycleVData data = item.Value;

                c1FlexGrid[row, 0] = cyc;
                c1FlexGrid[row, 1] = data.VatChgQ;
                c1FlexGrid[row, 2] = data.VatDchgQ;

                row++;
            }
        }
    }

    /// <summary>
    /// Total charge and discharge capacity of one cycle, used as the 100% reference for the target.
    /// </summary>
    public class CycleQData
    {
        public int CycleNo { get; set; }
        public double ChargeQ { get; set; }
        public double DischargeQ { get; set; }
    }

    /// <summary>
    /// Voltages found for one cycle; each stays 0 when its target is never reached.
    /// </summary>
    public class CycleVData
    {
        public double VatChgQ { get; set; }
        public double VatDchgQ { get; set; }
    }
}
