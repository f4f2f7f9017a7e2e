/*
 * Parses a delimited text file of numeric measurements into a two-dimensional array, and
 * recognises an optional voltammetry-style header. OpenRead drives everything: it loads the file
 * and decides from header keywords whether it is in header format. If so, it derives a per-row
 * time step from the parsed scan rate and sample interval. It then scans the lines three times
 * with the same numeric-line test: once to fix the column count, once to count matching rows, and
 * once to fill the array. In header format an extra leading column holds a generated time, and any
 * exception along the way makes OpenRead return false.
 */
using System;
using System.Linq;
using System.IO;

namespace ExtData
{
    /// <summary>
    /// ANALOG format
    ///   Date,Time,DataA (unit),DataB(unit),.....
    /// BAS format
    ///   Experiment Type: Cyclic Voltammetry/Linear Sweep Voltammetry(Stripping),
    ///   Start Time: YYYY-MM-DD HH:mm:ss(sec),
    ///   Data Source: (name)
    ///   Theads:(0 to 4),
    ///   Auto Range: (on/off),
    ///   Ewe Range (V): (n dp)
    ///   Stripping Potential 1: n1 (unit),
    ///   Stripping Potential 2: n2 (unit),
    ///   Deposition Time: n (unit),
    ///   E1 (unit),
    ///   E2 (unit),
    ///   E3 (unit),
    ///   Scan rate: n (unit),
    ///   Number of Sweep Segments: n (unit),
    ///   Sample Interval: n (unit)
    ///   DataA label (unit),
    ///   DataB label (unit),
    ///   DataC(unit), .....
    /// </summary>
    public class ReadTxtDataForIVMan
    {
        /// <summary>
        /// Raw file content as one string; it is used for the keyword test in CheckBasData and
        /// exposed through AllText.
        /// </summary>
        string _allText;
        string[] _lines;
        /// <summary>
        /// True when CheckBasData found the header keywords; it switches on the extra time column
        /// in every later pass.
        /// </summary>
        bool _basData;
        double _scanRate; // read from the file if _basData is true
        double _sampInterval; // read from the file if _basData is true
        /// <summary>
        /// Time step between rows: sample interval divided by scan rate, both scaled by the same
        /// unit factors, e.g. 0.001 / 0.1 = 0.01.
        /// </summary>
        double _timeBase;    // set/update by _scanRate and _sampInterval
        string _strScanRate;
        string _strSampInterval;
        /// <summary>
        /// Width of each row of _datas, including the generated time column in header format; 0
        /// when the file has no all-numeric line.
        /// </summary>
        int _colno;
        /// <summary>
        /// Number of all-numeric lines whose width matches _colno, which is the row count of
        /// _datas.
        /// </summary>
        int _datno;
        /// <summary>
        /// Parsed values, indexed [row, column]; null until an OpenRead call reaches GenerateData.
        /// </summary>
        double[,] _datas;

        public bool BasData { get { return _basData; } }
        public double ScanRate { get { return _scanRate; } }
        public string ScanRateString { get { return _strScanRate; } }
        public double SamplingInterval { get { return _sampInterval; } }
        public string SamplingIntervalString { get { return _strSampInterval; } }
        /// <summary>
        /// Returns the internal array reference, so changes made by a caller show up here.
        /// </summary>
        public double[,] Datas { get { return _datas; } }
        public string AllText { get { return _allText; } }

        public int ColNo { get { return _colno; } }
        public string[] Lines { get { return _lines; } }

        public ReadTxtDataForIVMan()
        {
        }

        /// <summary>
        /// Read (open and close) input file 
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool OpenRead(string filename)
        {
            // Any failure, such as a missing file, an empty file or an unparsable number in a
            // scan-rate or interval line, is caught below and reported only as false. Fields
            // assigned before the failure keep their new values.
            try
            {
                _allText = File.ReadAllText(filename);

                _lines = File.ReadAllLines(filename);
                string[] datanames = _lines[0].Split(new char[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                _basData = CheckBasData(_allText);
                if (_basData)
                {
                    // Scan rate, interval and their strings are only set in this branch, so after
                    // a plain-format file they still hold what an earlier call stored.
                    _scanRate = FindScanRate(_lines);
                    _sampInterval = FindSamplingInterval(_lines);
                    // A value that was not found stays -1, so the step becomes negative, or 1 when
                    // both are missing.
                    _timeBase = _sampInterval / _scanRate;
                }

                // These three calls must run in this order and use the same line test: the column
                // count decides which rows GetDataNo counts, and that count sizes the array
                // GenerateData fills.
                _colno = GetColNo(_basData, _lines);
                _datno = GetDataNo(_basData, _lines, _colno);
                GenerateData(_basData, _colno, _datno, _lines);
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Header detection is a case-sensitive substring test over the whole text. It needs
        /// "Experiment Type", one of the two voltammetry names, and at least one of "Scan rate" or
        /// "Sample Interval", anywhere and not necessarily on their own lines.
        /// </summary>
        bool CheckBasData(string text)
        {
            bool basData = false;
            string pattern0 = "Experiment Type";
            string pattern1 = "Cyclic Voltammetry";
            string pattern2 = "Linear Sweep Voltammetry";
            string pattern3 = "Scan rate";
            string pattern4 = "Sample Interval";

            if (text.Contains(pattern0))
            {
                if (text.Contains(pattern1) || text.Contains(pattern2))
                {
                    if (text.Contains(pattern3) || text.Contains(pattern4))
                    {
                        basData = true;
                    }
                }
            }
            return basData;
        }

        /// <summary>
        /// Returns the number from the first line of the form "Scan rate: &lt;number&gt;
        /// &lt;unit&gt;". The number is divided by 1000 for "(mV/s)" and by 1,000,000 for "(uV/s)";
        /// any other unit leaves it as written, so "Scan rate: 100 (mV/s)" gives 0.1. Returns -1
        /// when no line matches.
        /// </summary>
        double FindScanRate(string[] lines)
        {
            double scanrate = -1;
            string pattern3 = "Scan rate";
            foreach (string line in lines)
            {
                // A line with no colon, or with more than one, does not give exactly two parts and
                // is skipped.
                string[] token = line.Split(new char[]{':'});
                if (token.Length == 2)
                {
                    if(token[0].Trim() == pattern3)
                    {
                        // Splitting on single spaces means the value must be one number, one space
                        // and one unit. A missing unit or a double space changes the token count
                        // and the line is ignored, while a non-numeric number makes Double.Parse
                        // throw.
                        string[] token2 = token[1].Trim().Split(new char[]{' '});
                        if (token2.Length == 2)
                        {
                            scanrate = Double.Parse(token2[0].Trim());
                            if (token2[1].Trim() == "(mV/s)")
                            {
                                scanrate /= 1000;
                            }
                            else if (token2[1].Trim() == "(uV/s)")
                            {
                                scanrate /= 1000000;
                            }
                            // Keeps the text after the colon, number and unit together, for
                            // ScanRateString; it is only set when a line matched.
                            _strScanRate = token[1].Trim();
                            break;
                        }
                    }
                }
            }            
            return scanrate;
        }

        /// <summary>
        /// Same line rules as FindScanRate, but for "Sample Interval". The units compared here are
        /// "mV" and "uV" without parentheses, so "Sample Interval: 1 mV" gives 0.001. Returns -1
        /// when no line matches.
        /// </summary>
        double FindSamplingInterval(string[] lines)
        {
            double samplingInterval = -1;
            string pattern4 = "Sample Interval";
            foreach (string line in lines)
            {
                string[] token = line.Split(new char[] { ':' });
                if (token.Length == 2)
                {
                    if (token[0].Trim() == pattern4)
                    {
                        string[] token2 = token[1].Trim().Split(new char[] { ' ' });
                        if (token2.Length == 2)
                        {
                            samplingInterval = Double.Parse(token2[0].Trim());
                            if (token2[1].Trim() == "mV")
                            {
                                samplingInterval /= 1000;
                            }
                            else if (token2[1].Trim() == "uV")
                            {
                                samplingInterval /= 1000000;
                            }
                            _strSampInterval = token[1].Trim();
                            break;
                        }
                    }
                }
            }
            return samplingInterval;
        }

        /// <summary>
        /// Get the col no of datas
        /// </summary>
        /// <param name="basdata"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        int GetColNo(bool basdata, string[] lines)
        {
            // The width is taken from the first line whose every token parses as a double under
            // the current culture, so header lines containing words are passed over. For example
            // "0.5, 1.2e-6" gives 2, or 3 in header format.
            int colno = 0;
            foreach (string line in lines)
            {
                char[] delimiterChars = { ' ', ',', '\t' };
                string[] data = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                if (data.Length > 0)
                {
                    bool isdata = true;
                    foreach (string one in data)
                    {
                        double res;
                        if(!Double.TryParse(one.Trim(), out res))
                        {
                            isdata = false;
                            break;
                        }
                    }

                    if (isdata)
                    {
                        colno = data.Length;
                        if (basdata)
                        {
                            // Reserves column 0 for the time that GenerateData fills in.
                            colno++;
                        }
                        break;
                    }
                }
            }
            return colno;
        }

        /// <summary>
        /// Get the actual data no 
        /// </summary>
        /// <param name="basdata"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        int GetDataNo(bool basdata, string[] lines, int colno)
        {
            // Counts all-numeric lines with the same width as colno; numeric lines of any other
            // width are left out here and in GenerateData. The two methods must keep the same
            // test, or the fill could run past the allocated rows.
            int datano = 0;
            foreach (string line in lines)
            {
                char[] delimiterChars = { ' ', ',', '\t' };
                string[] data = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                if (data.Length > 0)
                {
                    bool isdata = true;
                    foreach (string one in data)
                    {
                        double res;
                        if (!Double.TryParse(one.Trim(), out res))
                        {
                            isdata = false;
                            break;
                        }
                    }

                    if (isdata)
                    {
                        int tmpcolno = data.Length;
                        if (basdata)
                        {
                            tmpcolno++;
                        }
                        if (colno == tmpcolno)
                        {
                            datano++;
                        }
                    }
                }
            }
            return datano;
        }

        /// <summary>
        /// Allocate the space and copy datas
        /// </summary>
        /// <param name="basdata"></param>
        /// <param name="colno"></param>
        /// <param name="datano"></param>
        void GenerateData(bool basdata, int colno, int datano, string[] lines)
        {          
            // With datano 0 no line passes the test below, so the array stays empty and nothing is
            // written.
            this._datas = new double[datano, colno];
            int i = 0;
            int j = 0;

            if (basdata)
            {
                // The first row gets one full step rather than zero: with a step of 0.01, accepted
                // rows are stamped 0.01, 0.02, 0.03 and so on.
                double time = _timeBase;
                foreach (string line in lines)
                {
                    j = 0;
                    char[] delimiterChars = { ' ', ',', '\t' };
                    string[] data = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (data.Length > 0)
                    {
                        bool isdata = true;
                        foreach (string one in data)
                        {
                            double res;
                            if (!Double.TryParse(one.Trim(), out res))
                            {
                                isdata = false;
                                break;
                            }
                        }

                        if (isdata)
                        {
                            int tmpcolno = data.Length;
                            if (basdata)
                            {
                                tmpcolno++;
                            }
                            if (colno == tmpcolno)
                            {
                                // Column 0 holds the generated time and the parsed values follow
                                // from column 1, so a line "0.5 1.2e-6" becomes [0.01, 0.5,
                                // 1.2e-6].
                                this._datas[i, j++] = time;
                                time += _timeBase;

                                // Every token already parsed in the check above, so each lands in
                                // the next column and j ends at colno.
                                foreach (string one in data)
                                {
                                    double res;
                                    if (Double.TryParse(one.Trim(), out res))
                                    {
                                        this._datas[i, j++] = res;
                                    }
                                }
                                i++;
                            }
                        }
                    }
                }                
            }
            else
            {
                // Plain format: values are copied in the order they appear, with no time column.
                foreach (string line in lines)
                {
                    j = 0;
                    char[] delimiterChars = { ' ', ',', '\t' };
                    string[] data = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (data.Length > 0)
                    {
                        bool isdata = true;
                        foreach (string one in data)
                        {
                            double res;
                            if (!Double.TryParse(one.Trim(), out res))
                            {
                                isdata = false;
                                break;
                            }
                        }

                        if (isdata)
                        {
                            int tmpcolno = data.Length;
                            if (basdata)
                            {
                                tmpcolno++;
                            }
                            if (colno == tmpcolno)
                            {
                                foreach (string one in data)
                                {
                                    double res;
                                    if (Double.TryParse(one.Trim(), out res))
                                    {
                                        this._datas[i, j++] = res;
                                    }
                                }
                                i++;
                            }
                        }
                    }
                }
            }
        }
    }
}
