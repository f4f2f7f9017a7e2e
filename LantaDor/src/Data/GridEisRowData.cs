/*
 * Holds one EIS grid row as public fields: counters and elapsed times locating the point in the
 * test, file, cycle and step, plus the impedance and DC/AC readings measured there. The
 * constructor zeroes Vac and Vdc and gives Auxs three entries, and leaves the other fields at
 * their defaults.
 */
using System;
using LantaDor.Data.SMData;

namespace LantaDor.Data
{
    public class GridEisRowData
    {
        public bool End;
        public long Index;                                             // 데이터 index
        public TimeSpan TestTime;                                      // 소자 test 시간
        public int FileNo;
        public TimeSpan FileTime;                                      // 소자 총 file 시간
        public int CycNo;                                              // Cycle number
        public TimeSpan CycTime;                                       // Cycle 측정 시간
        public int StepNo;                                             // Step number
        public TimeSpan StepTime;                                      // Step 측정 시간

        public double Frequency;
        public double Zre;
        public double Zim;
        public double Zmag;
        public double Zphase;
        public double Vdc;
        public double Idc;
        public double Vac;
        public double Iac;
        public double Eoc;
        public double Temperature;
        /// <summary>
        /// Starts with three slots, all 0.0, from the constructor.
        /// </summary>
        public double[] Auxs;
        public string Setting;

        public GridEisRowData()
        {
            this.Vac = 0;
            this.Vdc = 0;
            this.Auxs = new double[3];
        }
    }
}
