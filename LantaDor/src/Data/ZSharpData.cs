/*
 * Parses one delimited text line of impedance data into numeric fields and can rebuild the line
 * from them. The constructor picks a delimiter and splits the line. A line with 3 or 4 fields is
 * read as frequency, real and imaginary parts. A line with 11 or more fields is read as a full
 * record. IsData reports whether every needed field parsed, and Type records which layout was
 * read. ToLine writes the current field values back into Line with the same delimiter, so edits to
 * the fields reach the text only after it is called.
 */
using System;

namespace LantaDor.Data
{
    public class ZSharpData
    {
        #region public variable
        /// <summary>
        /// False for the 3-or-4-field layout and true for the 11-field layout; it stays false when
        /// the line is rejected.
        /// </summary>
        public Boolean Type;

        private Char _delimiter;

        public Boolean IsData;
        public String Line;
        public Int32 Point;
        public Double Time;
        public Double Freq;
        public Double Zre;
        public Double Zimg;
        public Double Zmag;
        public Double Zphase;
        public Double Idc;
        public Double Vdc;
        public Double Temp;
        public Double IRange;
        #endregion
        public ZSharpData(String line)
        {
            Line = line;
            _delimiter = GetDelimiter(line);
            String[] d = line.Split(_delimiter);
            // Provisional: each failed check below clears it, and parsing goes on so every out
            // field is still assigned, with 0 on failure.
            IsData = d.Length >= 3;
            if (d.Length == 3 || d.Length == 4)//Nyquist, Bode Style
            {
                // NaN text is turned away explicitly, so such rows never count as data. In a
                // 4-field line the fourth field is ignored.
                if (d[0].Trim().ToUpper() == "NAN" || d[1].Trim().ToUpper() == "NAN" || d[2].Trim().ToUpper() == "NAN")
                    IsData = false;
                if (!Double.TryParse(d[0].Trim(), out Freq))
                    IsData = false;
                if (!Double.TryParse(d[1].Trim(), out Zre))
                    IsData = false;
                if (!Double.TryParse(d[2].Trim(), out Zimg))
                    IsData = false;
                if (IsData)
                {
                    Type = false;
                    return;
                }
                else return;
            }
            // Lines with 5 to 10 fields are rejected; lines with fewer than 3 fields set IsData
            // false.
            if (d.Length > 4)//quickview
            {
                // Only the first 11 fields are read, so any extra fields are dropped.
                if (d.Length < 11)
                {
                    IsData = false;
                    return;
                }
                if (!Int32.TryParse(d[0].Trim(), out Point))
                    IsData = false;
                if (!Double.TryParse(d[1].Trim(), out Time))
                    IsData = false;
                if (!Double.TryParse(d[2].Trim(), out Freq))
                    IsData = false;
                if (!Double.TryParse(d[3].Trim(), out Zre))
                    IsData = false;
                if (!Double.TryParse(d[4].Trim(), out Zimg))
                    IsData = false;
                if (!Double.TryParse(d[5].Trim(), out Zmag))
                    IsData = false;
                if (!Double.TryParse(d[6].Trim(), out Zphase))
                    IsData = false;
                if (!Double.TryParse(d[7].Trim(), out Idc))
                    IsData = false;
                if (!Double.TryParse(d[8].Trim(), out Vdc))
                    IsData = false;
                if (!Double.TryParse(d[9].Trim(), out Temp))
                    IsData = false;
                if (!Double.TryParse(d[10].Trim(), out IRange))
                    IsData = false;
                if (IsData)
                {
                    Type = true;
                    return;
                }
                else return;
            }
        }

        private Char GetDelimiter(String line)
        {
            // Comma is tried before tab. For "1,2\t3", comma gives 2 parts and tab gives 2 parts,
            // so the code falls back to space.
            Char[] deli = new Char[2] {',','\t'};
            foreach (Char c in deli)
            {
                if (line.Split(c).Length >= 3) return c;
            }
            return ' ';
        }

        /// <summary>
        /// The layout follows Type, and numbers use default formatting, so the text may differ from
        /// the original line.
        /// </summary>
        public void ToLine()
        {
            if (Type)
                Line = String.Format("{0}{11}{1}{11}{2}{11}{3}{11}{4}{11}{5}{11}{6}{11}{7}{11}{8}{11}{9}{11}{10}",
                    Point, Time, Freq, Zre, Zimg,Zmag,Zphase,Idc,Vdc,Temp,IRange,_delimiter);
            else Line = String.Format("{0}{3}{1}{3}{2}", Freq, Zre, Zimg,_delimiter);
        }
    }
}
