/*
 * Reads impedance measurements from three kinds of file and turns them into columns or a matrix. A
 * binary .mpr layout is found by searching for the text "MODULEVMP data". A tab-separated .mpt
 * text layout has a key/value header. .zmf, .seo and .sde files are read record by record through
 * DataFileReader. OpenRead parses .mpr or .mpt into Columns objects kept in ColDatas. OpenRead2
 * returns a rows-by-nine double matrix with the same column order for every format: step or cycle
 * number, frequency, real part, negated imaginary part, four voltage/current slots and time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using LantaDor;
using LantaDor.Data;
using LantaDor.Data.SMData;

namespace ExtData
{
    // Data struct
    //   Header(HD)
    //   Data List
    //     Column Header(CH)
    //     Single Data
    public class ExtBioLogicData
    {
        /// <summary>
        /// Holds the Int32 data-section size read from the .mpr module header, or the "Nb header
        /// lines" count from a .mpt file; ReadZmpData leaves it unchanged.
        /// </summary>
        public int SizeofHD { get; set; }

        /// <summary>
        /// Number of bytes in the .mpr data section that come before the fixed-size records
        /// (section size minus record length times record count); the text and DataFileReader paths
        /// set it to 0.
        /// </summary>
        public int ByteSizeofHeader { get; set; }

        /// <summary>
        /// Bytes per .mpr record, the sum of ValueSize over the enabled, de-duplicated columns; 0
        /// after a text or DataFileReader read.
        /// </summary>
        public int LengthOfaData { get; set; }

        /// <summary>
        /// Row count: ReadMprData, ReadMptData and ReadMptData2 store the number of selected points
        /// when they filter and all rows otherwise; ReadMprData2 stores the full record count;
        /// ReadZmpData leaves it unchanged.
        /// </summary>
        public int SizeofData { get; set; }

        /// <summary>
        /// Filled only by the OpenRead paths; the OpenRead2 paths return a matrix and leave this
        /// array as it was.
        /// </summary>
        public Columns[] ColDatas { get; set; }

        /// <summary>
        /// Dispatches on the lower-cased extension, so ".MPR" and ".mpr" behave alike; any other
        /// extension returns false without reading. Both readers return true once they finish, so
        /// parse errors surface as exceptions rather than as false.
        /// </summary>
        public bool OpenRead(string filename)
        {
            bool ret = false;
            if ( Path.GetExtension(filename).ToLower() == ".mpr" )
                ret = ReadMprData(filename);
            else if ( Path.GetExtension(filename).ToLower() == ".mpt" )
                    ret = ReadMptData(filename);

            return ret;
        }

        /// <summary>
        /// Same dispatch idea as OpenRead but returns the nine-column matrix; an unrecognised
        /// extension returns null, as does ReadZmpData when the file cannot be opened.
        /// </summary>
        public double[,] OpenRead2(string filename)
        {
            double[,] ret = null;
            switch ( Path.GetExtension(filename).ToLower() )
            {
                case ".mpr":
                    ret = ReadMprData2(filename);
                    break;
                case ".mpt":
                    ret = ReadMptData2(filename);
                    break;
                // All three of these extensions go through the same DataFileReader-based reader.
                case ".zmf":
                case ".seo":
                case ".sde":
                    ret = ReadZmpData(filename);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Parses the binary module that starts at the first "MODULEVMP data" occurrence. It has a
        /// 0x39-byte module header, then a data section whose first bytes give the record count and
        /// column ID list and whose tail holds fixed-size records. Values are boxed in their native
        /// types into each Columns.Data. If a Mode column exists, they are then reshaped into a
        /// fixed set of impedance columns.
        /// </summary>
        private bool ReadMprData(string filename)
        {
            string delimiter = "MODULEVMP data";
            byte[] tempRaw = null;
            byte[] wholeRaw = File.ReadAllBytes(filename);
            byte[] utf8texts = Encoding.UTF8.GetBytes(delimiter);

            // Offset of the first byte of the marker; everything before it is discarded.
            // SearchBytes returns -1 when the marker is absent.
            int s = SearchBytes(wholeRaw, utf8texts);
            tempRaw = new byte[wholeRaw.Length - s];
            Array.Copy(wholeRaw, s, tempRaw, 0, tempRaw.Length);

            // ClsName = "MODULEVMP data"(14) + 0x20(24) + "01.78"(29) en 00(30)
            int offset = 0x39; //57
            // The first 0x39 (57) bytes from the marker form the module header and the rest is the
            // data section; the comment above tallies the marker text and the fields after it.
            byte[] headerRaw = new byte[offset];
            Array.Copy(tempRaw, 0, headerRaw, 0, headerRaw.Length);
            byte[] dataRaw = new byte[tempRaw.Length - offset];
            Array.Copy(tempRaw, offset, dataRaw, 0, dataRaw.Length);

            offset = 0x29; //41
            byte[] tmpByte = new byte[4];
            Array.Copy(headerRaw, offset, tmpByte, 0, tmpByte.Length);
            // Bytes 0x29 to 0x2C of the module header hold the Int32 length of the data section,
            // read by BitConverter in host byte order.
            int headerSize = BitConverter.ToInt32(tmpByte, 0);

            // Only the first headerSize bytes of the data section are used for records; anything
            // after them is ignored.
            byte[] headerPartRaw = new byte[headerSize];
            Array.Copy(dataRaw, 0, headerPartRaw, 0, headerPartRaw.Length);

            int xLimitInJohnoMethod = 0x64; //100
            byte[] partialRawData = new byte[xLimitInJohnoMethod];
            // Just the first 100 bytes of the data section are inspected for the record count and
            // the column list.
            Array.Copy(dataRaw, 0, partialRawData, 0, partialRawData.Length);
            // Int32 at offset 0 of the data section: number of records.
            int maxDat = BitConverter.ToInt32(partialRawData, 0);

            // Column Header
            offset = 0x4;
            byte[] colDataRaw = new byte[xLimitInJohnoMethod - offset];
            Array.Copy(partialRawData, offset, colDataRaw, 0, colDataRaw.Length);
            // Byte 4 is the column count and the UInt16 column IDs follow from byte 5. Only 95
            // bytes are copied after the count, so at most 47 IDs can be read.
            int colNo = (int)colDataRaw[0];

            offset = 0x1;
            byte[] colDataRaw2 = new byte[colDataRaw.Length - offset];
            Array.Copy(colDataRaw, offset, colDataRaw2, 0, colDataRaw2.Length);

            offset = 0x0;
            Dictionary<string, Columns> columns = new Dictionary<string, Columns>();
            for ( int i = 0; i < colNo; i++ )
            {
                // Columns maps each ID to a name, type and size. Disabled IDs and any later column
                // with an already-used name are dropped and add nothing to the record length, but
                // the offset still advances two bytes per ID.
                Columns col = new Columns(BitConverter.ToUInt16(colDataRaw2, offset));
                if ( col.Enable && !columns.ContainsKey(col.Name) )
                    columns.Add(col.Name, col);

                offset += 2;
            }

            // Record length in bytes. Example: kept columns with sizes 1, 8, 4 and 4 give 17.
            int lengthOfaData = 0;
            foreach ( Columns col in columns.Values )
                lengthOfaData += col.ValueSize;

            // Records occupy the end of the section, so the bytes before them are found by
            // subtraction. Example: headerSize 1000, record length 17 and 50 records give 1000 -
            // 850 = 150 leading bytes, and headerDataRaw2 holds the last 850.
            int headerLength2 = headerSize - (lengthOfaData * maxDat);
            byte[] headerDataRaw2 = new byte[headerPartRaw.Length - headerLength2];
            Array.Copy(headerPartRaw, headerLength2, headerDataRaw2, 0, headerDataRaw2.Length);

            // Data
            offset = 0x0;
            // Walks the records back to back. The offset advances by every kept column's
            // ValueSize, including the flag columns that do not read their own bytes.
            for ( int i = 0; i < maxDat; i++ )
            {
                // tmp2 is reset for each record and filled by the Mode column (ID 1). The flag
                // columns below take bits from it, so they see that record's byte only if Mode is
                // enumerated before them, and 0 otherwise.
                byte tmp2 = 0x0;
                foreach ( Columns col in columns.Values )
                {
                    if ( col.ID == (ushort)1 ) //Mode
                    {
                        // The low two bits give the mode value; bits 2 to 6 feed IDs 2, 3, 21, 31
                        // and 65 in turn. Example: byte 0x2A gives mode 2, flag 1 for IDs 3 and
                        // 31, and 0 for the rest.
                        tmp2 = headerDataRaw2[offset];
                        col.Data.Add((byte)( tmp2 & 0x3 ));
                    }
                    else if ( col.ID == (ushort)2 )
                    {
                        byte d = (byte)( ( tmp2 >> 2 ) & 0x1 );
                        col.Data.Add(d);
                    }
                    else if ( col.ID == (ushort)3 ) //ox/red
                    {
                        byte d = (byte)( ( tmp2 >> 3 ) & 0x1 );
                        col.Data.Add(d);
                    }
                    else if ( col.ID == (ushort)21 )  //error
                    {
                        byte d = (byte)( ( tmp2 >> 4 ) & 0x1 );
                        col.Data.Add(d);
                    }
                    else if ( col.ID == (ushort)31 ) //control changes
                    {
                        byte d = (byte)( ( tmp2 >> 5 ) & 0x1 );
                        col.Data.Add(d);
                    }
                    else if ( col.ID == (ushort)65 ) //counter inc.
                    {
                        byte d = (byte)( ( tmp2 >> 6 ) & 0x1 );
                        col.Data.Add(d);
                    }
                    else if ( col.ValueType == typeof(Single) )
                        col.Data.Add(BitConverter.ToSingle(headerDataRaw2, offset));
                    else if ( col.ValueType == typeof(Double) )
                        col.Data.Add(BitConverter.ToDouble(headerDataRaw2, offset));
                    else if ( col.ValueType == typeof(byte) )
                        col.Data.Add(headerDataRaw2[offset]);
                    else if ( col.ValueType == typeof(UInt16) )
                        col.Data.Add(BitConverter.ToUInt16(headerDataRaw2, offset));
                    else if ( col.ValueType == typeof(UInt32) )
                        col.Data.Add(BitConverter.ToUInt32(headerDataRaw2, offset));

                    // A ValueType outside the five handled types adds no value for that record but
                    // still consumes its ValueSize bytes.
                    offset += col.ValueSize;
                }
            }

            // Frequency scanning Gathering.
            int j = 0;
            // When a Mode column was parsed, only records whose mode value is 2 are kept and the
            // output is rebuilt as columns created by ID; otherwise ColDatas is simply the parsed
            // columns.
            if ( columns.ContainsKey("Mode") )
            {
                // Indices of kept records. Example: mode values 1, 2, 2, 0, 2 give pointIndex 1,
                // 2, 4 and SizeofData 3.
                List<int> pointIndex = new List<int>();
                foreach ( byte b in columns["Mode"].Data )
                {
                    if ( b == 2 )
                        pointIndex.Add(j);

                    j++;
                }

                // From here on maxDat counts only the kept points, which is what SizeofData
                // reports.
                maxDat = pointIndex.Count;
                List<Columns> temp = new List<Columns>();
                Columns col0 = new Columns(32);
                j = 0;
                // Frequency values at the kept indices, in file order; a column named
                // "Frequency(Hz)" must exist.
                foreach ( object val in columns["Frequency(Hz)"].Data )
                {
                    if ( pointIndex.Contains(j) )
                        col0.Data.Add(val);

                    j++;
                }
                temp.Add(col0);

                // Output columns are created by ID, filled per kept point below, and appended to
                // the result in creation order after the frequency column.
                Columns col2 = new Columns(37);
                Columns col3 = new Columns(38);
                Columns col4 = new Columns(36);
                Columns col5 = new Columns(35);
                Columns col6 = new Columns(4);
                Columns col7 = new Columns(77);
                Columns col8 = new Columns(76);
                Columns col9 = new Columns(169);
                Columns col10 = new Columns(172);
                Columns col11 = new Columns(24);
                Columns col12 = new Columns(39);
                Columns col13 = new Columns(33);
                Columns col14 = new Columns(34);

                foreach ( int p in pointIndex )
                {
                    // These casts unbox, so "|Z|(ohm)" and "Phase(deg)" must hold boxed Single
                    // values.
                    Single Z = (Single)columns["|Z|(ohm)"].Data[p];
                    Single phi = (Single)columns["Phase(deg)"].Data[p];
                    // Converts magnitude and phase in degrees to rectangular parts, with the
                    // imaginary part negated. Example: |Z| = 10 and phase -30 give Zr = 8.66 and
                    // Zi = 5.
                    Single Zr = (Single)( Math.Abs(Z) * Math.Cos(phi * Math.PI / 180) );
                    Single Zi = (Single)( Math.Abs(Z) * Math.Sin(phi * Math.PI / 180) * -1 );
                    col2.Data.Add(Zr);
                    col3.Data.Add(Zi);
                    col4.Data.Add(Z);
                    col5.Data.Add(phi);
                    col6.Data.Add(columns["Time(s)"].Data[p]);
                    col7.Data.Add(columns["Ewe/V"].Data[p]);
                    col8.Data.Add(columns["I/mA"].Data[p]);
                    // Columns with no source value are padded with zeros, so every output column
                    // has one entry per kept point.
                    col9.Data.Add((Single)0); //Single5
                    col10.Data.Add((Single)0); //Single7
                    // "z cycle" must be boxed as UInt32 for the unboxing cast, after which the
                    // value widens to double.
                    col11.Data.Add((double)(uint)columns["z cycle"].Data[p]); //cycle no
                    col12.Data.Add(columns["IRange"].Data[p]);
                    col13.Data.Add((Single)0);
                    col14.Data.Add((Single)0);
                }
                temp.Add(col2);
                temp.Add(col3);
                temp.Add(col4);
                temp.Add(col5);
                temp.Add(col6);
                temp.Add(col7);
                temp.Add(col8);
                temp.Add(col9);
                temp.Add(col10);
                temp.Add(col11);
                temp.Add(col12);
                temp.Add(col13);
                temp.Add(col14);
                ColDatas = temp.ToArray();
            }
            else
            {
                // Without a Mode column, columns are copied in dictionary enumeration order and
                // SizeofData stays the full record count.
                ColDatas = new Columns[columns.Values.Count];
                foreach ( Columns val in columns.Values )
                    ColDatas[j++] = val;
            }

            SizeofHD = headerSize;
            ByteSizeofHeader = headerLength2;
            LengthOfaData = lengthOfaData;
            SizeofData = maxDat;

            return true;
        }

        /// <summary>
        /// Parses the text export line by line. Header lines of the form "key : value" are scanned
        /// for "Nb header lines" and "Device". An SP device ends the header scan at once; a VMP
        /// device continues until a line containing "ctrl_type" supplies the mode names. Line
        /// headSize holds the tab-separated column titles and every later line is a data row.
        /// </summary>
        private bool ReadMptData(string filename)
        {
            StreamReader st = File.OpenText(filename);
            bool isFinishedHead = false;
            // lineNo is 1-based and counts every line, header lines included, so it can be
            // compared directly with the "Nb header lines" value.
            int lineNo = 1, headSize = 0, dataNo = 0;
            int iDevice = -1; // 0: biologic sp1,2 1: vmp
            List<string> modes = new List<string>();

            Dictionary<string, Columns> columns = new Dictionary<string, Columns>();

            while ( !st.EndOfStream )
            {
                string line = st.ReadLine();
                if ( isFinishedHead == false ) //Header region
                {
                    if ( iDevice == -1 ) //check device: sp or vmp. vmp has mode mpt format
                    {
                        string[] split1 = line.Split(':');
                        // Only lines with exactly one colon are considered; a value containing a
                        // further colon splits into three parts and is skipped.
                        if ( split1.Length == 2 )
                        {
                            if ( split1[0].Trim() == "Nb header lines" )
                            {
                                // headSize must be read before the Device line. Once Device sets
                                // iDevice this branch is no longer entered, and with headSize 0 no
                                // line is treated as column titles.
                                headSize = int.Parse(split1[1].Trim());
                                SizeofHD = headSize;
                            }
                            else if ( split1[0].Trim() == "Device" )
                            {
                                // SP devices supply no mode list, so the header scan stops here;
                                // VMP devices keep scanning for the ctrl_type line.
                                if ( split1[1].Trim().Contains("SP") )
                                {
                                    iDevice = 0;
                                    isFinishedHead = true;
                                }
                                else if ( split1[1].Trim().Contains("VMP") )
                                {
                                    iDevice = 1;
                                }
                            }
                        }
                    }
                    else if ( (iDevice == 1) && ( line.Contains("ctrl_type")) )
                    {
                        // Tokens after the first, split on single spaces, become the mode list,
                        // with empty tokens from repeated spaces dropped. Example: "ctrl_type
                        // PEIS  CA" yields PEIS and CA, so an Ns of 0 selects PEIS.
                        string[] split1 = line.Split(' ');
                        //1,4,4,0,0,5,5,3,4,2,average
                        for ( int q = 1; q < split1.Length; q++ )
                        {
                            if ( split1[q] != "" )
                                modes.Add(split1[q]);
                        }
                        isFinishedHead = true;
                    }
                }
                else
                {
                    if ( headSize == lineNo ) // Column region
                    {
                        // Each title maps to a Columns holding its tab position, and disabled
                        // titles are left out; a repeated enabled title makes Dictionary.Add
                        // throw.
                        string[] tt = line.Split('\t');
                        for ( int i = 0; i < tt.Length; i++ )
                        {
                            Columns col = new Columns(tt[i].Trim(), i);
                            if ( col.Enable == true )
                                columns.Add(col.Name, col);
                        }
                    }
                    else if ( lineNo > headSize ) //Data region
                    {
                        // Each kept column takes the field at its own tab index, so kept columns
                        // need not be contiguous; a row with fewer fields than that index throws.
                        string[] tt = line.Split('\t');
                        foreach ( Columns col in columns.Values )
                            col.AddData(tt[col.ColIndex]);

                        dataNo++;
                    }
                }
                lineNo++;
            }
            st.Close();

            int j = 0;
            // For VMP files, only rows whose Ns value indexes a mode name containing "EIS" are
            // kept; an Ns beyond the mode list is skipped rather than failing.
            if ( iDevice == 1 )
            {
                List<int> pointIndex = new List<int>();
                // Each Ns value is unboxed as ushort, so it must have been stored with exactly
                // that type.
                foreach ( ushort s in columns["Ns"].Data )
                {
                    if ( ( s < modes.Count ) && modes[s].Contains("EIS") )
                        pointIndex.Add(j);

                    j++;
                }

                // SizeofData will report the number of selected EIS rows.
                dataNo = pointIndex.Count;
                List<Columns> temp = new List<Columns>();

                Columns col0 = new Columns(32);
                j = 0;
                foreach ( object val in columns["Frequency(Hz)"].Data )
                {
                    if ( pointIndex.Contains(j) )
                        col0.Data.Add(val);

                    j++;
                }
                temp.Add(col0);

                Columns col2 = new Columns(37);
                Columns col3 = new Columns(38);
                Columns col4 = new Columns(36);
                Columns col5 = new Columns(35);
                Columns col6 = new Columns(4);
                Columns col7 = new Columns(77);
                Columns col8 = new Columns(76);
                Columns col9 = new Columns(169);
                Columns col10 = new Columns(172);
                Columns col11 = new Columns(24);
                Columns col12 = new Columns(39);
                Columns col13 = new Columns(33);
                Columns col14 = new Columns(34);

                foreach ( int p in pointIndex )
                {
                    Single Z = (Single)columns["|Z|(ohm)"].Data[p];
                    Single phi = (Single)columns["Phase(deg)"].Data[p];
                    Single Zr = (Single)( Math.Abs(Z) * Math.Cos(phi * Math.PI / 180) );
                    Single Zi = (Single)( Math.Abs(Z) * Math.Sin(phi * Math.PI / 180) * -1 );
                    col2.Data.Add(Zr);
                    col3.Data.Add(Zi);
                    col4.Data.Add(Z);
                    col5.Data.Add(phi);
                    col6.Data.Add(columns["Time(s)"].Data[p]);
                    col7.Data.Add(columns["Ewe/V"].Data[p]);
                    col8.Data.Add(columns["I/mA"].Data[p]);
                    col9.Data.Add((Single)0); //Single5
                    col10.Data.Add((Single)0); //Single7
                    // Unlike the binary path, the text "Cycle" value is passed on without
                    // conversion.
                    col11.Data.Add(columns["Cycle"].Data[p]); //cycle no
                    col12.Data.Add(columns["IRange"].Data[p]);
                    col13.Data.Add((Single)0);
                    col14.Data.Add((Single)0);
                }
                temp.Add(col2);
                temp.Add(col3);
                temp.Add(col4);
                temp.Add(col5);
                temp.Add(col6);
                temp.Add(col7);
                temp.Add(col8);
                temp.Add(col9);
                temp.Add(col10);
                temp.Add(col11);
                temp.Add(col12);
                temp.Add(col13);
                temp.Add(col14);

                ColDatas = temp.ToArray();
            }
            else
            {
                // SP files: all parsed columns, in dictionary order.
                ColDatas = new Columns[columns.Values.Count];
                foreach ( Columns val in columns.Values )
                    ColDatas[j++] = val;
            }

            // Text files have no byte layout, so the binary size figures are zeroed; SizeofHD
            // keeps the header line count set during the scan.
            this.ByteSizeofHeader = 0;
            this.LengthOfaData = 0;
            this.SizeofData = dataNo;

            return true;
        }

        /// <summary>
        /// Uses the same module parsing as ReadMprData, but values go through AddDblData and the
        /// result is the nine-column double matrix. First it inspects two fixed file positions. The
        /// byte at 0x5D selects the layout, and a run of numbered blocks from 0x1891 supplies a
        /// mode code per step number. The file must be long enough for these offsets, or the
        /// indexing throws.
        /// </summary>
        private double[,] ReadMprData2(string filename)
        {
            int isDataSmall = -1;
            int isDevice1Offset = 0x5D;
            int isDevice2Offset = 0x1891;
            int isDevice = isDevice1Offset;
            int modeOffset = 0x79;
            int modeHeader = 0x25;
            int modeNo = 0x0;
            double[,] ret = null;

            string delimiter = "MODULEVMP data";
            byte[] wholeRaw = File.ReadAllBytes(filename);

            // 0x58 sets isDataSmall to 0 and 0x07 sets it to 1; any other byte leaves -1, which
            // takes the unfiltered branch just as 0 does.
            if ( wholeRaw[isDevice] == 0x58 )
                isDataSmall = 0;
            else if ( wholeRaw[isDevice] == 0x07 )
                isDataSmall = 1;

            List<int> modes = new List<int>();
            // Blocks are 0x79 bytes apart and each starts with its own index, so the loop runs
            // while the first byte matches 0, 1, 2 and so on. The mode code is the byte 0x25 into
            // each block. Example: 0 at 0x1891, 1 at 0x190A, then anything but 2 at 0x1983, give
            // two modes.
            while ( wholeRaw[isDevice2Offset] == modeNo )
            {
                modes.Add((int)wholeRaw[isDevice2Offset + modeHeader]);
                isDevice2Offset = isDevice2Offset + modeOffset;
                modeNo++;
            }

            byte[] tempRaw = null;
            byte[] utf8texts = Encoding.UTF8.GetBytes(delimiter);

            int s = SearchBytes(wholeRaw, utf8texts);
            tempRaw = new byte[wholeRaw.Length - s];
            Array.Copy(wholeRaw, s, tempRaw, 0, tempRaw.Length);

            // ClsName = "MODULEVMP data"(14) + 0x20(24) + "01.78"(29) en 00(30)
            int offset = 0x39; //57
            byte[] headerRaw = new byte[offset];
            Array.Copy(tempRaw, 0, headerRaw, 0, headerRaw.Length);
            byte[] dataRaw = new byte[tempRaw.Length - offset];
            Array.Copy(tempRaw, offset, dataRaw, 0, dataRaw.Length);

            offset = 0x29; //41
            byte[] tmpByte = new byte[4];
            Array.Copy(headerRaw, offset, tmpByte, 0, tmpByte.Length);
            int headerSize = BitConverter.ToInt32(tmpByte, 0);

            byte[] headerPartRaw = new byte[headerSize];
            Array.Copy(dataRaw, 0, headerPartRaw, 0, headerPartRaw.Length);

            int xLimitInJohnoMethod = 0x64; //100
            byte[] partialRawData = new byte[xLimitInJohnoMethod];
            Array.Copy(dataRaw, 0, partialRawData, 0, partialRawData.Length);
            int maxDat = BitConverter.ToInt32(partialRawData, 0);

            // Column Header
            offset = 0x4;
            byte[] colDataRaw = new byte[xLimitInJohnoMethod - offset];
            Array.Copy(partialRawData, offset, colDataRaw, 0, colDataRaw.Length);
            int colNo = (int)colDataRaw[0];

            offset = 0x1;
            byte[] colDataRaw2 = new byte[colDataRaw.Length - offset];
            Array.Copy(colDataRaw, offset, colDataRaw2, 0, colDataRaw2.Length);

            offset = 0x0;
            Dictionary<string, Columns> columns = new Dictionary<string, Columns>();
            for ( int i = 0; i < colNo; i++ )
            {
                Columns col = new Columns(BitConverter.ToUInt16(colDataRaw2, offset));
                if ( col.Enable && !columns.ContainsKey(col.Name) )
                    columns.Add(col.Name, col);

                offset += 2;
            }

            int lengthOfaData = 0;
            foreach ( Columns col in columns.Values )
                lengthOfaData += col.ValueSize;

            // Same subtraction as in ReadMprData: records fill the last lengthOfaData times maxDat
            // bytes of the section.
            int headerLength2 = headerSize - (lengthOfaData * maxDat);
            byte[] headerDataRaw2 = new byte[headerPartRaw.Length - headerLength2];
            Array.Copy(headerPartRaw, headerLength2, headerDataRaw2, 0, headerDataRaw2.Length);

            // Data
            offset = 0x0;
            for ( int i = 0; i < maxDat; i++ )
            {
                byte tmp2 = 0x0;
                foreach ( Columns col in columns.Values )
                {
                    if ( col.ID == (ushort)1 ) //Mode
                    {
                        tmp2 = headerDataRaw2[offset];
                        // Same bit layout as ReadMprData, but each value is passed to AddDblData
                        // instead of being stored raw.
                        col.AddDblData(((byte)( tmp2 & 0x3 )));
                    }
                    else if ( col.ID == (ushort)2 )
                    {
                        byte d = (byte)( ( tmp2 >> 2 ) & 0x1 );
                        col.AddDblData(d);
                    }
                    else if ( col.ID == (ushort)3 ) //ox/red
                    {
                        byte d = (byte)( ( tmp2 >> 3 ) & 0x1 );
                        col.AddDblData(d);
                    }
                    else if ( col.ID == (ushort)21 )  //error
                    {
                        byte d = (byte)( ( tmp2 >> 4 ) & 0x1 );
                        col.AddDblData(d);
                    }
                    else if ( col.ID == (ushort)31 ) //control changes
                    {
                        byte d = (byte)( ( tmp2 >> 5 ) & 0x1 );
                        col.AddDblData(d);
                    }
                    else if ( col.ID == (ushort)65 ) //counter inc.
                    {
                        byte d = (byte)( ( tmp2 >> 6 ) & 0x1 );
                        col.AddDblData(d);
                    }
                    else if ( col.ValueType == typeof(Single) )
                        col.AddDblData(BitConverter.ToSingle(headerDataRaw2, offset));
                    else if ( col.ValueType == typeof(Double) )
                        col.AddDblData(BitConverter.ToDouble(headerDataRaw2, offset));
                    else if ( col.ValueType == typeof(Byte) )
                        col.AddDblData(headerDataRaw2[offset]);
                    else if ( col.ValueType == typeof(UInt16) )
                        col.AddDblData(BitConverter.ToUInt16(headerDataRaw2, offset));
                    else if ( col.ValueType == typeof(UInt32) )
                        col.AddDblData(BitConverter.ToUInt32(headerDataRaw2, offset));

                    offset += col.ValueSize;
                }
            }

            // Frequency scanning Gathering.
            int j = 0;
            // Layout 1 keeps rows whose Ns indexes a block mode equal to 8 and assembles the
            // columns itself; otherwise the file's own impedance columns are used for every
            // record.
            if ( isDataSmall == 1 )
            {
                List<int> pointIndex = new List<int>();
                foreach ( double s2 in columns["Ns"].Data )
                {
                    // Ns values are unboxed as double and truncated to an index into the block
                    // modes.
                    int idx = (int)s2;
                    if ( (idx < modes.Count) && ( modes[idx] == 8 ) )
                        pointIndex.Add(j);

                    j++;
                }

                List<Columns> temp = new List<Columns>();

                // Step numbers of the kept rows form the first output column, in the position that
                // holds the cycle number in the DataFileReader output.
                Columns col0 = new Columns(131);
                j = 0;
                foreach ( double s2 in columns["Ns"].Data )
                {
                    if ( pointIndex.Contains(j) )
                        col0.Data.Add(s2);

                    j++;
                }
                temp.Add(col0);

                Columns col1 = new Columns(32);
                j = 0;
                foreach ( double val in columns["Frequency(Hz)"].Data )
                {
                    if ( pointIndex.Contains(j) )
                        col1.Data.Add(val);

                    j++;
                }
                temp.Add(col1);

                Columns col2 = new Columns(37);
                Columns col3 = new Columns(38);
                Columns col4 = new Columns(36);
                Columns col5 = new Columns(35);
                Columns col6 = new Columns(4);
                Columns col7 = new Columns(77);
                Columns col8 = new Columns(76);
                Columns col9 = new Columns(169);
                Columns col10 = new Columns(172);
                Columns col11 = new Columns(24);
                Columns col12 = new Columns(39);
                Columns col13 = new Columns(33);
                Columns col14 = new Columns(34);

                foreach ( int p in pointIndex )
                {
                    double Z = (double)columns["|Z|(ohm)"].Data[p];
                    double phi = (double)columns["Phase(deg)"].Data[p];
                    // Same magnitude/phase conversion as ReadMprData, in double precision.
                    double Zr = Math.Abs(Z) * Math.Cos(phi * Math.PI / 180);
                    double Zi = Math.Abs(Z) * Math.Sin(phi * Math.PI / 180) * -1;
                    col2.Data.Add(Zr);
                    col3.Data.Add(Zi);
                    col4.Data.Add(Z);
                    col5.Data.Add(phi);
                    col6.Data.Add(columns["Time(s)"].Data[p]);
                    col7.Data.Add(columns["Ewe/V"].Data[p]);
                    col8.Data.Add(columns["I/mA"].Data[p]);
                    col9.Data.Add((double)0); //Single5
                    col10.Data.Add((double)0); //Single7
                    col12.Data.Add(columns["IRange"].Data[p]);
                    col13.Data.Add(double.NaN);
                    col14.Data.Add(double.NaN);
                }
                // Final order is Ns, frequency, Zr, Zi, Ewe/V, NaN, I/mA, NaN and Time(s), lining
                // up with the Vdc, Vac, Idc and |Iac| positions of the other branch.
                temp.Add(col2);
                temp.Add(col3);
                temp.Add(col7);
                temp.Add(col13);
                temp.Add(col8);
                temp.Add(col14);
                temp.Add(col6);

                // The matrix is rows by columns, sized from the first column's count. Each value
                // is unboxed as double, so every stored entry must be a boxed double.
                ret = new double[temp[0].Data.Count, temp.Count];
                for ( int v = 0; v < temp.Count; v++ )
                {
                    for ( int w = 0; w < temp[v].Data.Count; w++ )
                    {
                        double d = (double)temp[v].Data[w];
                        ret[w, v] = d;
                    }
                }
            }
            else
            {
                // In the unfiltered layout, an all-zero Ns column with one entry per frequency row
                // becomes the first matrix column. All the named columns below must be present.
                List<Columns> temp = new List<Columns>();
                Columns col1 = new Columns(131);
                for ( int i = 0; i < columns["Frequency(Hz)"].Data.Count; i++ )
                    col1.AddDblData("0");

                // Adding under "Ns" requires that no parsed column already has that name, since
                // Dictionary.Add throws on duplicates.
                columns.Add("Ns", col1);

                temp.Add(columns["Ns"]);
                temp.Add(columns["Frequency(Hz)"]);
                temp.Add(columns["Real Z(Ohm)"]);
                temp.Add(columns["-Imag Z(ohm)"]);
                temp.Add(columns["Vdc(V)"]);
                temp.Add(columns["Vac(V)"]);
                temp.Add(columns["Idc(mA)"]);
                temp.Add(columns["|Iac|(A)"]);
                temp.Add(columns["Time(s)"]);

                ret = new double[temp[0].Data.Count, temp.Count];
                for ( int v = 0; v < temp.Count; v++ )
                {
                    for ( int w = 0; w < temp[v].Data.Count; w++ )
                    {
                        double d = (double)temp[v].Data[w];
                        ret[w, v] = d;
                    }
                }
            }

            // SizeofData is the full record count here, even when the matrix holds only the
            // filtered rows.
            SizeofHD = headerSize;
            ByteSizeofHeader = headerLength2;
            LengthOfaData = lengthOfaData;
            SizeofData = maxDat;

            return ret;
        }

        /// <summary>
        /// Text counterpart of ReadMprData2. It uses the same header scan and row parsing as
        /// ReadMptData but through AddDblData. It then builds the same nine-column matrix, filtered
        /// to EIS rows for VMP files and taken whole for SP files.
        /// </summary>
        private double[,] ReadMptData2(string filename)
        {
            double[,] ret = null;
            StreamReader st = File.OpenText(filename);
            bool isFinishedHead = false;
            int lineNo = 1, headSize = 0, dataNo = 0;
            int iDevice = -1; // 0: biologic sp1,2 1: vmp
            List<string> modes = new List<string>();

            Dictionary<string, Columns> columns = new Dictionary<string, Columns>();

            while ( !st.EndOfStream )
            {
                string line = st.ReadLine();
                if ( isFinishedHead == false ) //Header region
                {
                    if ( iDevice == -1 ) //check device: sp or vmp. vmp has mode mpt format
                    {
                        // Key/value scanning follows the same rules as ReadMptData, so "Nb header
                        // lines" must again come before "Device".
                        string[] split1 = line.Split(':');
                        if ( split1.Length == 2 )
                        {
                            if ( split1[0].Trim() == "Nb header lines" )
                            {
                                headSize = int.Parse(split1[1].Trim());
                                SizeofHD = headSize;
                            }
                            else if ( split1[0].Trim() == "Device" )
                            {
                                if ( split1[1].Trim().Contains("SP") )
                                {
                                    iDevice = 0;
                                    isFinishedHead = true;
                                }
                                else if ( split1[1].Trim().Contains("VMP") )
                                {
                                    iDevice = 1;
                                }
                            }
                        }
                    }
                    else if ( ( iDevice == 1 ) && ( line.Contains("ctrl_type") ) )
                    {
                        string[] split1 = line.Split(' ');
                        //1,4,4,0,0,5,5,3,4,2,average
                        for ( int q = 1; q < split1.Length; q++ )
                        {
                            if ( split1[q] != "" )
                                modes.Add(split1[q]);
                        }
                        isFinishedHead = true;
                    }
                }
                else
                {
                    if ( headSize == lineNo ) // Column region
                    {
                        string[] tt = line.Split('\t');
                        for ( int i = 0; i < tt.Length; i++ )
                        {
                            Columns col = new Columns(tt[i].Trim(), i);
                            if ( col.Enable == true )
                                columns.Add(col.Name, col);
                        }
                    }
                    else if ( lineNo > headSize ) //Data region
                    {
                        string[] tt = line.Split('\t');
                        foreach ( Columns col in columns.Values )
                            col.AddDblData(tt[col.ColIndex]);

                        dataNo++;
                    }
                }
                lineNo++;
            }
            st.Close();

            int j = 0;
            if ( iDevice == 1 )
            {
                List<int> pointIndex = new List<int>();
                foreach ( double s in columns["Ns"].Data )
                {
                    // Ns values are unboxed as double and truncated, then used as an index into
                    // the mode names from the ctrl_type line.
                    int idx = (int)s;
                    if ( ( idx < modes.Count ) && modes[idx].Contains("EIS") )
                        pointIndex.Add(j);

                    j++;
                }

                dataNo = pointIndex.Count;
                List<Columns> temp = new List<Columns>();

                Columns col0 = new Columns(131);
                j = 0;
                foreach ( double s in columns["Ns"].Data )
                {
                    if ( pointIndex.Contains(j) )
                        col0.Data.Add(s);

                    j++;
                }
                temp.Add(col0);

                Columns col1 = new Columns(32);
                j = 0;
                foreach ( double val in columns["Frequency(Hz)"].Data )
                {
                    if ( pointIndex.Contains(j) )
                        col1.Data.Add(val);

                    j++;
                }
                temp.Add(col1);

                Columns col2 = new Columns(37);
                Columns col3 = new Columns(38);
                Columns col4 = new Columns(36);
                Columns col5 = new Columns(35);
                Columns col6 = new Columns(4);
                Columns col7 = new Columns(77);
                Columns col8 = new Columns(76);
                Columns col9 = new Columns(169);
                Columns col10 = new Columns(172);
                Columns col11 = new Columns(24);
                Columns col12 = new Columns(39);
                Columns col13 = new Columns(33);
                Columns col14 = new Columns(34);

                foreach ( int p in pointIndex )
                {
                    double Z = (double)columns["|Z|(ohm)"].Data[p];
                    double phi = (double)columns["Phase(deg)"].Data[p];
                    double Zr = Math.Abs(Z) * Math.Cos(phi * Math.PI / 180);
                    double Zi = Math.Abs(Z) * Math.Sin(phi * Math.PI / 180) * -1;
                    col2.Data.Add(Zr);
                    col3.Data.Add(Zi);
                    col4.Data.Add(Z);
                    col5.Data.Add(phi);
                    col6.Data.Add(columns["Time(s)"].Data[p]);
                    col7.Data.Add(columns["Ewe/V"].Data[p]);
                    col8.Data.Add(columns["I/mA"].Data[p]);
                    col9.Data.Add(0.0);
                    col10.Data.Add(0.0);
                    col11.Data.Add(columns["Cycle"].Data[p]); //cycle no
                    col12.Data.Add(columns["IRange"].Data[p]);
                    col13.Data.Add(double.NaN);
                    col14.Data.Add(double.NaN);
                }
                // The matrix order matches ReadMprData2: Ns, frequency, Zr, Zi, Ewe/V, NaN, I/mA,
                // NaN, Time(s).
                temp.Add(col2);
                temp.Add(col3);
                temp.Add(col7);
                temp.Add(col13);
                temp.Add(col8);
                temp.Add(col14);
                temp.Add(col6);

                ret = new double[temp[0].Data.Count, temp.Count];
                for ( int v = 0; v < temp.Count; v++ )
                {
                    for ( int w = 0; w < temp[v].Data.Count; w++ )
                    {
                        double d = (double)temp[v].Data[w];
                        ret[w, v] = d;
                    }
                }
            }
            else
            {
                List<Columns> temp = new List<Columns>();
                // SP files carry no step numbers, so the first matrix column is filled with zeros,
                // one per frequency row.
                Columns col1 = new Columns(131);
                for ( int i = 0; i < columns["Frequency(Hz)"].Data.Count; i++ )
                    col1.AddDblData("0");

                columns.Add("Ns", col1);

                temp.Add(columns["Ns"]);
                temp.Add(columns["Frequency(Hz)"]);
                temp.Add(columns["Real Z(Ohm)"]);
                temp.Add(columns["-Imag Z(ohm)"]);
                temp.Add(columns["Vdc(V)"]);
                temp.Add(columns["Vac(V)"]);
                temp.Add(columns["Idc(mA)"]);
                temp.Add(columns["|Iac|(A)"]);
                temp.Add(columns["Time(s)"]);

                ret = new double[temp[0].Data.Count, temp.Count];
                for ( int v = 0; v < temp.Count; v++ )
                {
                    for ( int w = 0; w < temp[v].Data.Count; w++ )
                    {
                        double d = (double)temp[v].Data[w];
                        ret[w, v] = d;
                    }
                }
            }

            // SizeofHD keeps the header line count set during the scan.
            ByteSizeofHeader = 0;
            LengthOfaData = 0;
            SizeofData = dataNo;

            return ret;
        }

        /// <summary>
        /// Reads records through DataFileReader until ReadDatas returns -1, keeping each non-null
        /// EIS record from calls that did not return -2. It then copies their fields into a
        /// rows-by-nine matrix in the same column order as the other OpenRead2 paths. Returns null
        /// when Open fails and a 0-by-9 matrix when no EIS record was read.
        /// </summary>
        private double[,] ReadZmpData(string filename)
        {
            double[,] ret = null;

            List<UnitSMEisData> eisDatas = new List<UnitSMEisData>();
            DataFileReader reader = new DataFileReader();
            if (!reader.Open(filename))
                return null;

            UnitReportGeneralData generalData;		// 00:General data
            UnitReportCycleData resultData;			// 01:Cycle data
            UnitSMEisData eisData;				// 02:SM EIS data
            int iRet;
            do
            {
                // Only eisData is kept from each call. A record returned together with -1 is still
                // added before the loop ends.
                iRet = reader.ReadDatas(out generalData, out resultData, out eisData, true);
                if ((iRet != -2) && (eisData != null))
                    eisDatas.Add(eisData);
            }
            while (iRet != -1);

            ret = new double[eisDatas.Count, 9];

            if ( eisDatas.Count > 0)
            {
                // Each row's first column ends up as that record's own CycleNo.
                int cycleNo2 = eisDatas[0].CycleNo;
                for ( int i = 0; i < eisDatas.Count; i++ )
                {
                    if ( cycleNo2 != eisDatas[i].CycleNo )
                        cycleNo2 = eisDatas[i].CycleNo;

                    ret[i, 0] = cycleNo2;
                    ret[i, 1] = eisDatas[i].Frequency;
                    ret[i, 2] = eisDatas[i].Zre;
                    // The imaginary part is negated and Iac is taken as a magnitude, giving the
                    // same signs as the "-Imag Z(ohm)" and "|Iac|(A)" columns of the other paths;
                    // TestTime is turned into seconds.
                    ret[i, 3] = eisDatas[i].Zim * -1.0;
                    ret[i, 4] = eisDatas[i].Vdc;
                    ret[i, 5] = eisDatas[i].Vac;
                    ret[i, 6] = eisDatas[i].Idc;
                    ret[i, 7] = Math.Abs(eisDatas[i].Iac);
                    ret[i, 8] = eisDatas[i].TestTime.TotalSeconds;
                }
            }

            // SizeofHD and SizeofData are not updated by this path.
            ByteSizeofHeader = 0;
            LengthOfaData = 0;

            return ret;
        }

        /// <summary>
        /// Naive forward scan returning the index of the first full match of needle in haystack, or
        /// -1. Example: needle "ab" in "xxab" matches at 2. When the needle is longer than the
        /// haystack, limit is negative, the loop never runs and -1 is returned.
        /// </summary>
        private int SearchBytes(byte[] haystack, byte[] needle)
        {
            int len = needle.Length;
            int limit = haystack.Length - len;
            for ( int i = 0; i <= limit; i++ )
            {
                int k = 0;
                for ( ; k < len; k++ )
                {
                    if ( needle[k] != haystack[i + k] )
                        break;
                }
                // k reaches len only when every needle byte matched at position i.
                if ( k == len ) return i;
            }
            return -1;
        }
    }
}
