/*
 * Turns a numeric quantity code or an exported column header into a description (name, CLR value
 * type, short type tag, byte size, enabled flag) and then collects that column's values as boxed
 * objects. Each constructor runs one of the two Init overloads, which fill the same fields from
 * two parallel switch statements, and then gives the object an empty list. Text values come in
 * through AddData, which picks a parser from ValueType, or through AddDblData, which always stores
 * doubles. Values leave through the typed Get*Data methods, which unbox every element and so need
 * the whole list to hold exactly their type. Init therefore has to fix ValueType before any value
 * is added, and callers must pick the getter that matches it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ExtData
{
    /// <summary>
    /// Describes one measured quantity: a display name, the CLR type its values are parsed into, a
    /// short type tag, a byte size and its parsed values. It can be built from a numeric code or
    /// from a column header text.
    /// </summary>
    public class Columns
    {
        /// <summary>
        /// The numeric code. The numeric Init always sets it, even for code 0 and unknown codes.
        /// The header Init sets it only when the header matches a case.
        /// </summary>
        public ushort ID { get; set; }
        /// <summary>
        /// Stays null after code 0 or after an unrecognised header on a new object. ToString then
        /// prints only the size part.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Chooses the parser branch in AddData and, through that, which Get*Data method can read
        /// the list. A null value makes AddData add nothing.
        /// </summary>
        public Type ValueType { get; set; }
        /// <summary>
        /// The tag pairs with ValueType as follows: "U8" with byte, "U16" with UInt16, "U32" with
        /// uint, "SGL" with float and "DBL" with double.
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// False only for code 0 and for unrecognised headers. Nothing in this class checks it, so
        /// AddData still parses into a disabled column if ValueType was set earlier.
        /// </summary>
        public bool Enable { get; set; }
        /// <summary>
        /// Holds 1, 2, 4 or 8 from sizeof, or 0 for the byte-typed flag quantities. Nothing here
        /// derives it from ValueType, so the two must be kept in step by hand.
        /// </summary>
        public int ValueSize { get; set; }
        /// <summary>
        /// Set only by the header Init. The numeric constructor leaves it at 0, which cannot be
        /// told apart from a real first column.
        /// </summary>
        public int ColIndex { get; set; }
        /// <summary>
        /// Values are stored boxed as the exact type chosen by ValueType. The typed getters below
        /// unbox them, so the getter must match that type.
        /// </summary>
        public List<object> Data { get; set; }

        /// <summary>
        /// Describes the quantity from its numeric code. Data always starts empty.
        /// </summary>
        public Columns(ushort id)
        {
            // The numeric path never sets ColIndex, so it stays 0. Neither Init touches Data, so
            // creating the list after Init loses nothing.
            Init(id);
            // Each object gets its own list. Calling Init again later does not clear it, so old
            // values stay even if ValueType changes.
            this.Data = new List<object>();
        }

        /// <summary>
        /// Describes the quantity from a column header text and remembers which column of the
        /// source it came from.
        /// </summary>
        public Columns(string id, int colidx)
        {
            // A null or unrecognised header does not throw. The object is still built with an
            // empty list and Enable false, and AddData then adds nothing to it.
            Init(id, colidx);
            this.Data = new List<object>();
        }

        /// <summary>
        /// Unboxing needs the exact stored type. A float or byte element throws
        /// InvalidCastException here, so only call this when ValueType is double. The same rule
        /// holds for every Get*Data method below.
        /// </summary>
        public double[] GetDoubleData()
        {
            // The array is sized to the list count, so an empty Data gives an empty array rather
            // than null.
            double[] d = new double[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // An entry put into Data directly as null makes this unboxing throw
                // NullReferenceException. Entries from AddDblData are boxed doubles and read fine.
                d[i] = (double)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// Only valid when ValueType is float. A boxed double in Data does not convert to float
        /// here; the cast throws.
        /// </summary>
        public float[] GetSingleData()
        {
            // The array has the same length as Data and is filled index by index, so the order in
            // which values were added is kept.
            float[] d = new float[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // The cast is an unbox, not a conversion. A float column that was filled through
                // AddDblData holds doubles and throws here.
                d[i] = (float)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// For byte columns, which are codes 1, 2, 3, 21, 31 and 65 and their headers. Each element
        /// must be a boxed byte.
        /// </summary>
        public byte[] GetU8Data()
        {
            byte[] d = new byte[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // A boxed int holding a small number still throws here, because unboxing checks
                // the exact type and not the value.
                d[i] = (byte)this.Data[i];
            }
            return d;
        }
        /// <summary>
        /// Neither Init selects sbyte. AddData only stores sbyte values when ValueType has been
        /// assigned directly.
        /// </summary>
        public sbyte[] GetI8Data()
        {
            sbyte[] d = new sbyte[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // Unboxing needs exactly sbyte, so a byte column read here throws even when every
                // value is below 128.
                d[i] = (sbyte)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// For codes 39 and 131. ushort and UInt16 are the same type, so the values AddData stores
        /// for those codes unbox here.
        /// </summary>
        public ushort[] GetU16Data()
        {
            ushort[] d = new ushort[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // An element from AddDblData, such as 3.0 for an Ns value, is a double and throws
                // here.
                d[i] = (ushort)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// Neither Init selects Int16. A UInt16 column cannot be read here, because unboxing needs
        /// exactly Int16.
        /// </summary>
        public Int16[] GetI16Data()
        {
            Int16[] d = new Int16[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                d[i] = (Int16)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// For codes 468 and 469, whose ValueType is uint, the same type as UInt32 in AddData.
        /// </summary>
        public uint[] GetU32Data()
        {
            uint[] d = new uint[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // A boxed Int32 or UInt64 holding the same number throws here, because unboxing
                // needs exactly uint.
                d[i] = (uint)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// Neither Init selects Int32, so ValueType must be set directly for AddData to fill the
        /// list with this type.
        /// </summary>
        public Int32[] GetI32Data()
        {
            Int32[] d = new Int32[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // A uint column such as code 468 is not readable here, even for small values,
                // because unboxing needs exactly Int32.
                d[i] = (Int32)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// Neither Init selects UInt64. The list must hold boxed UInt64 values, as AddData stores
        /// when ValueType is UInt64.
        /// </summary>
        public UInt64[] GetU64Data()
        {
            UInt64[] d = new UInt64[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                d[i] = (UInt64)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// Neither Init selects Int64. The list must hold boxed Int64 values, as AddData stores
        /// when ValueType is Int64.
        /// </summary>
        public Int64[] GetI64Data()
        {
            Int64[] d = new Int64[this.Data.Count];
            for (int i = 0; i < this.Data.Count; i++)
            {
                // An element stored as a smaller integer type throws here, because unboxing needs
                // exactly Int64.
                d[i] = (Int64)this.Data[i];
            }
            return d;
        }

        /// <summary>
        /// Parses one text value into the type chosen by Init and appends it. Init must have run
        /// first, or no branch matches.
        /// </summary>
        public void AddData(string data)
        {
            // Commas are turned into dots before parsing, so "1,5" is handed to Parse as "1.5".
            data = data.Replace(',', '.');

            // Parse throws FormatException on text it cannot read and OverflowException when the
            // number does not fit the type. For example, "300" throws as a byte. Nothing is added
            // in either case.
            if (this.ValueType == typeof(double))
            {
                // With InvariantCulture the dot is the only decimal separator, so after the
                // replacement "1,5" reads as 1.5 on any machine. A thousands group is misread:
                // "1,000" becomes "1.000" and is stored as 1.0. Exponents such as "1e-3" and
                // surrounding spaces are accepted. A null argument throws NullReferenceException
                // at Replace, before any branch.
                this.Data.Add(double.Parse(data, CultureInfo.InvariantCulture));
            }
            else if (this.ValueType == typeof(float))
            {
                // The text is parsed straight to float, so "0.1" is stored as the nearest float,
                // and its double value is 0.100000001490116. It does not equal the double 0.1.
                this.Data.Add(float.Parse(data, CultureInfo.InvariantCulture));
            }
            else if (this.ValueType == typeof(byte))
            {
                // The integer branches pass no culture, so the current culture supplies the sign
                // symbols. The default integer style allows only surrounding spaces and a leading
                // sign, so "1.0", or "1,0" after the replacement, throws FormatException.
                this.Data.Add(byte.Parse(data));
            }
            else if (this.ValueType == typeof(sbyte))
            {
                // The accepted range is -128 to 127, so "200" throws OverflowException.
                this.Data.Add(sbyte.Parse(data));
            }
            else if (this.ValueType == typeof(UInt16))
            {
                // A negative number such as "-1" throws OverflowException for this unsigned type.
                // Whole numbers from 0 to 65535 are accepted, which covers codes 39 and 131.
                this.Data.Add(UInt16.Parse(data));
            }
            else if (this.ValueType == typeof(Int16))
            {
                // The accepted range is -32768 to 32767.
                this.Data.Add(Int16.Parse(data));
            }
            else if (this.ValueType == typeof(UInt32))
            {
                // Whole numbers from 0 to 4294967295 are accepted, for codes 468 and 469. A half
                // cycle written as "3.0" throws FormatException.
                this.Data.Add(UInt32.Parse(data));
            }
            else if (this.ValueType == typeof(Int32))
            {
                // The accepted range is -2147483648 to 2147483647, and a decimal point is rejected
                // as in the other integer branches.
                this.Data.Add(Int32.Parse(data));
            }
            else if (this.ValueType == typeof(UInt64))
            {
                // Negative text throws OverflowException, as in the other unsigned branches.
                this.Data.Add(UInt64.Parse(data));
            }
            else if (this.ValueType == typeof(Int64))
            {
                // When ValueType matches none of these types, the value is dropped without an
                // error. This includes the null ValueType left by code 0.
                this.Data.Add(Int64.Parse(data));
            }
        }

        /// <summary>
        /// Always stores a double, whatever ValueType says. GetDoubleData is then the only getter
        /// that can read these entries.
        /// </summary>
        public void AddDblData(string data)
        {
            // The same comma replacement as AddData, so "2,25" is stored as 2.25.
            data = data.Replace(',', '.');

            // When this call is mixed with AddData on a column that is not double, Data holds more
            // than one boxed type, and no single Get*Data method can read the whole list.
            this.Data.Add(double.Parse(data, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The value is stored without parsing, so NaN and infinities go into the list unchanged.
        /// </summary>
        public void AddDblData(double data)
        {
            // The boxed element is a double whatever ValueType says, which makes GetDoubleData the
            // only getter that reads it.
            this.Data.Add(data);
        }

        /// <summary>
        /// Sets the description for a numeric code. The same fields are set by the header-text Init
        /// below, and each code matching a header there carries the same Name, type and size.
        /// </summary>
        public void Init(ushort id)
        {
            // The ID is set before the switch, so code 0 and unknown codes keep their number. The
            // header Init differs here, because it leaves ID alone for unknown headers.
            this.ID = id;
            // The cases are grouped, not sorted. The switch matches by value, so moving a case
            // changes nothing.
            switch (id)
            {
                //0,1,2,3,4
                case 0: // none
                    // Only Enable is set for code 0. Name, ValueType, ValueSize and TypeName keep
                    // whatever they held before, so calling Init(0) on an already described object
                    // leaves its old description in place, only disabled.
                    this.Enable = false;
                    break;
                case 1: // ModeID
                    this.Name = "Mode";
                    this.ValueType = typeof(byte);
                    // For a byte, ValueSize is 1, so ToString gives "Mode(1)". This differs from
                    // the flag codes below, which record 0.
                    this.ValueSize = sizeof(byte);
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case 2: // ox/red
                    this.Name = "Ox/Red";
                    this.ValueType = typeof(byte);
                    // Several byte-typed flag quantities record a ValueSize of 0 rather than
                    // sizeof(byte). ToString shows that 0.
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case 3: // Error
                    this.Name = "Error";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case 4: // time
                    this.Name = "Time(s)";
                    this.ValueType = typeof(double);
                    // sizeof(double) is 8. Every "DBL" case records 8.
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //6
                case 6: // Ewe
                    this.Name = "Ewe/V";
                    this.ValueType = typeof(float);
                    // sizeof(float) is 4. Every "SGL" case records 4.
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                case 7:  //dif capacity
                    this.Name = "dq/mA";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                case 8: // I
                    this.Name = "I/mA";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //13
                case 13: // total capacity
                    this.Name = "(Q-Q0)/mAh";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //20,21
                case 20: // ctrl
                    this.Name = "Control/mA";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 21: // ctrl changes
                    this.Name = "Ctrl Cha";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;

                //31,65 
                case 31: // Ns cahnges
                    this.Name = "Ns Cha";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case 65: // couter inc.
                    this.Name = "Counter Inc.";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;

                //11,16,17,19,24
                case 11: // I
                    // No header in the string Init maps to codes 11, 16, 17 or 19. These four
                    // descriptions are therefore reached only through the numeric constructor.
                    this.Name = "I(mA)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                case 16: // AI1
                    this.Name = "AI1(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 17: // AI2
                    this.Name = "AI2(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 19: // Control
                    this.Name = "Control(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 24:  // cycle number
                    this.Name = "Cycle";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //32,33,34,35
                case 32: // Frequency
                    this.Name = "Frequency(Hz)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 33:  //Ewe
                    this.Name = "Vac(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 34:  // I
                    this.Name = "|Iac|(A)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 35: // Phase
                    this.Name = "Phase(deg)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //36,37,38
                case 36: // Impedance Module
                    this.Name = "|Z|(ohm)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 37: // Rel
                    this.Name = "Real Z(Ohm)"; // ReZ
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 38: // Imi
                    this.Name = "-Imag Z(ohm)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //39,74
                case 39: // I Range
                    // Whole-number parsing applies here, so a text value "1.0" for this column
                    // throws in AddData.
                    this.Name = "IRange";
                    this.ValueType = typeof(UInt16);
                    this.ValueSize = sizeof(UInt16);
                    this.TypeName = "U16";
                    this.Enable = true;
                    break;

                case 74: // Energy
                    this.Name = "|Energy|/Wh";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //76,77
                case 76: // Average current
                    this.Name = "Idc(mA)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case 77: // Average potentail
                    this.Name = "Vdc(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //123,124,125,126
                case 123: // Energy charge
                    this.Name = "Energy Chg(Wh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                case 124: // Energy discharge
                    this.Name = "Energy Dchg(Wh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                // The header Init has no case for code 125 or 126, so these two are reached only
                // by number.
                case 125: // Capacity charge
                    this.Name = "Cap. Chg";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                case 126: // Capacity discharge
                    this.Name = "Cap. Dchg(Wh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //131
                case 131: // Ns
                    this.Name = "Ns";
                    this.ValueType = typeof(UInt16);
                    this.ValueSize = sizeof(UInt16);
                    this.TypeName = "U16";
                    // The same value as sizeof(UInt16) just above, so ValueSize ends up as 2
                    // either way.
                    this.ValueSize = 2;
                    this.Enable = true;
                    break;

                //169
                case 169:  // Cs
                    // "Cs(uF)" with a float of size 4 gives "Cs(uF)(4)" from ToString.
                    this.Name = "Cs(uF)";

                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //172
                case 172: // Cp
                    this.Name = "Cp(uF)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //467
                case 467: // Q charge/discharge
                    this.Name = "Q chg/dchg(mAh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                // 468, 469
                case 468: // half cycle
                    // uint and UInt32 are the same type, so AddData takes its UInt32 branch and
                    // GetU32Data reads the result.
                    this.Name = "half cycle";
                    this.ValueType = typeof(uint);
                    this.ValueSize = sizeof(uint);
                    this.TypeName = "U32";
                    this.Enable = true;
                    break;
                case 469: // z cycle
                    this.Name = "z cycle";
                    this.ValueType = typeof(uint);
                    this.ValueSize = sizeof(uint);
                    this.TypeName = "U32";
                    this.Enable = true;
                    break;

                // Any code not listed is still enabled, named "Unknown" and read as a double of
                // size 8. The header-text Init instead disables unknown headers.
                default:
                    // For example, code 5 is not listed, so it becomes "Unknown" with Enable true.
                    // ToString then gives "Unknown(8)", and AddData parses its text as double.
                    this.Name = "Unknown";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
            }
        }

        /// <summary>
        /// Maps an exported column header to the same code and description as the numeric Init. The
        /// match is exact and case-sensitive, so "Time/s" does not match "time/s".
        /// </summary>
        public void Init(string id, int colidx)
        {
            // Set before the switch, so even an unrecognised header keeps its column position.
            this.ColIndex = colidx;
            // A string switch sends a null id to default, so a null header is disabled rather than
            // throwing.
            switch (id)
            {
                // Lowercase labels such as "mode" and "time/s" sit beside mixed-case ones such as
                // "Ewe/V". Each header has to appear exactly as written in its label.
                case "mode":
                    this.ID = 1;
                    this.Name = "Mode";
                    this.ValueType = typeof(byte);
                    this.ValueSize = sizeof(byte);
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;

                case "ox/red":
                    this.ID = 2;
                    this.Name = "Ox/Red";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case "error":
                    this.ID = 3;
                    this.Name = "Error";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case "time/s":
                    this.ID = 4;
                    this.Name = "Time(s)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                // Here the header text and Name are the same string. Most other headers are
                // renamed, for example "time/s" becomes "Time(s)".
                case "Ewe/V":
                    this.ID = 6;
                    this.Name = "Ewe/V";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                case "dq/mA.h":
                    // The header ends in "mA.h", while Name is the shorter "dq/mA".
                    this.ID = 7;
                    this.Name = "dq/mA";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                case "I/mA":
                    this.ID = 8;
                    this.Name = "I/mA";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //13 (Q-Q0)/mA.h
                case "(Q-Qo)/mA.h":
                    // The label spells "Qo" with the letter o, while Name uses the digit 0. Only
                    // the letter-o text matches this case.
                    this.ID = 13;
                    this.Name = "(Q-Q0)/mAh";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //20,21
                case "control/mA":
                    this.ID = 20;
                    this.Name = "Control/mA";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "control changes":
                    this.ID = 21;
                    this.Name = "Ctrl Cha";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;

                //31,65 
                case "Ns changes":
                    // This label is matched before the plain "Ns" label below and is a different
                    // string, so "Ns changes" always maps to 31 and never to 131.
                    this.ID = 31;
                    this.Name = "Ns Cha";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;
                case "counter inc.":
                    this.ID = 65;
                    this.Name = "Counter Inc.";
                    this.ValueType = typeof(byte);
                    this.ValueSize = 0;
                    this.TypeName = "U8";
                    this.Enable = true;
                    break;

                //24
                case "cycle number":
                    this.ID = 24;
                    this.Name = "Cycle";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //32,33,34,35
                case "freq/Hz":
                    // A header written as "Freq/Hz" or "freq/hz" falls to default, because the
                    // match is exact.
                    this.ID = 32;
                    this.Name = "Frequency(Hz)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                // This header maps to the AC amplitude code 33, not to Ewe code 6.
                case "|Ewe|/V":  //<Ewe>
                    this.ID = 33;
                    this.Name = "Vac(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "|I|/A":  // <I>
                    // This header becomes the AC current code 34. The averaged current header
                    // "<I>/mA" maps to 76.
                    this.ID = 34;
                    this.Name = "|Iac|(A)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "Phase(Z)/deg":
                    this.ID = 35;
                    this.Name = "Phase(deg)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //36,37,38
                case "|Z|/Ohm":
                    this.ID = 36;
                    this.Name = "|Z|(ohm)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "Re(Z)/Ohm":   //ReZ
                    this.ID = 37;
                    this.Name = "Real Z(Ohm)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "-Im(Z)/Ohm":   // Imi
                    this.ID = 38;
                    this.Name = "-Imag Z(ohm)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //39,74
                case "I Range":  // I Range
                    this.ID = 39;
                    this.Name = "IRange";
                    this.ValueType = typeof(UInt16);
                    this.ValueSize = sizeof(UInt16);
                    this.TypeName = "U16";
                    this.Enable = true;
                    break;

                case "|Energy|/W.h":
                    // Name drops the dot from the unit, so "W.h" in the header becomes "Wh".
                    this.ID = 74;
                    this.Name = "|Energy|/Wh";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //76,77
                case "<I>/mA": // Average current
                    // The angle-bracket headers map to the averaged codes 76 and 77. They are
                    // separate from the "|Ewe|/V" and "|I|/A" headers, which map to 33 and 34.
                    this.ID = 76;
                    this.Name = "Idc(mA)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "<Ewe>/V": // Average potentail
                    this.ID = 77;
                    this.Name = "Vdc(V)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //123,124
                case "Energy charge/W.h":
                    this.ID = 123;
                    this.Name = "Energy Chg(Wh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;
                case "Energy discharge/W.h":
                    this.ID = 124;
                    this.Name = "Energy Dchg(Wh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                //131
                case "Ns":
                    // This matches only the exact text "Ns". As in the numeric Init, ValueSize is
                    // assigned 2 twice.
                    this.ID = 131;
                    this.Name = "Ns";
                    this.ValueType = typeof(UInt16);
                    this.ValueSize = sizeof(UInt16);
                    this.TypeName = "U16";
                    this.ValueSize = 2;
                    this.Enable = true;
                    break;

                //169
                case "Cs/uF":  // Cs
                    this.ID = 169;
                    this.Name = "Cs(uF)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;

                //172
                case "Cp/uF": // Cp
                    this.ID = 172;
                    this.Name = "Cp(uF)";
                    this.ValueType = typeof(float);
                    this.ValueSize = sizeof(float);
                    this.TypeName = "SGL";
                    this.Enable = true;
                    break;
                case "Q charge/discharge/mA.h": // Q charge/discharge
                    // The numeric code 467 is above 255 but fits the ushort ID, whose maximum is
                    // 65535.
                    this.ID = 467;
                    this.Name = "Q chg/dchg(mAh)";
                    this.ValueType = typeof(double);
                    this.ValueSize = sizeof(double);
                    this.TypeName = "DBL";
                    this.Enable = true;
                    break;

                // 468, 469
                case "half cycle": // half cycle
                    // As with the numeric code, the values are parsed as uint. A text value must
                    // be a whole non-negative number.
                    this.ID = 468;
                    this.Name = "half cycle";
                    this.ValueType = typeof(uint);
                    this.ValueSize = sizeof(uint);
                    this.TypeName = "U32";
                    this.Enable = true;
                    break;
                case "z cycle": // z cycle
                    this.ID = 469;
                    this.Name = "z cycle";
                    this.ValueType = typeof(uint);
                    this.ValueSize = sizeof(uint);
                    this.TypeName = "U32";
                    this.Enable = true;
                    break;

                // Unrecognised headers are only disabled. ID, Name and ValueType keep their
                // previous values, which are 0 and null on a new object.
                default:
                    // Unlike the numeric default, this branch does not set ID, Name, ValueType or
                    // TypeName. ColIndex was already set before the switch.
                    this.Enable = false;
                    break;
            }
        }

        /// <summary>
        /// Name followed by the byte size in parentheses. For example, code 4 gives "Time(s)(8)".
        /// </summary>
        public override string ToString()
        {
            // A null Name concatenates as empty text, so code 0 gives "(0)". Other examples are
            // code 2, which gives "Ox/Red(0)", and code 131, which gives "Ns(2)".
            return this.Name + String.Format("({0})", this.ValueSize);
        }
    }
}
