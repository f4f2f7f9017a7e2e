/*
 * Builds an .xlsx workbook with the Open XML SDK and fills it row by row with test records. Calls
 * must come in order. CreateExcelDocument opens the file and its empty sheet list, and
 * CreateExcelSheet adds named sheets and records each one's worksheet part by name. Most Write
 * methods then append rows to a sheet found by that name, and CloseExcelDocument saves and closes
 * the package. GenColLanguage picks the header arrays that callers read through the Column
 * properties and can pass to WriteColumn, and failures caught in try blocks return false with the
 * exception message left in LastError.
 */
namespace DataManager.CommClass
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using LantaDor.Data;
    using SMData = LantaDor.Data.SMData;

    public class SIDataToExcel
    {
        /// <summary>
        /// A row count of 1,000,000, written in hex.
        /// </summary>
        public const int ExcelRowLimit = 0xf4240;
        /// <summary>
        /// Header text arrays chosen by GenColLanguage; each stays null until it runs with a
        /// language index of 0 or 1.
        /// </summary>
        private string[] _ColumnCycle = null;
        private string[] _ColumnEIS = null;
        private string[] _ColumnGeneral = null;
        /// <summary>
        /// Open package between CreateExcelDocument and CloseExcelDocument; the methods that use it
        /// assume CreateExcelDocument succeeded first.
        /// </summary>
        private SpreadsheetDocument _Document = null;
        private WorkbookPart _WorkbookPart = null;
        public string LastError;
        private Sheets _Sheets = null;
        /// <summary>
        /// Row container of the sheet most recently created by CreateExcelSheet; only WriteInfor
        /// writes through it.
        /// </summary>
        private SheetData _SheetData = null;
        /// <summary>
        /// Next sheetId to hand out, starting at 1 and rising by one per created sheet, so sheets
        /// get 1, 2, 3 in creation order.
        /// </summary>
        private uint _SheetID = 1;
        /// <summary>
        /// Maps each sheet name to its worksheet part so the row writers can reach a sheet without
        /// searching the workbook; only CreateExcelSheet adds entries.
        /// </summary>
        private Dictionary<string, WorksheetPart> _SheetNameDict = new Dictionary<string, WorksheetPart>();

        /// <summary>
        /// Appends one row holding the given cells in list order, so the first cell lands in column
        /// A, the next in B and so on. Returns false, adding nothing, when the sheet name was never
        /// created by this instance.
        /// </summary>
        public bool AppendRow(string sheetName, List<Cell> cellList)
        {
            if (this._SheetNameDict.ContainsKey(sheetName))
            {
                // The cast holds because CreateExcelSheet gives each new worksheet a SheetData as
                // its only child.
                SheetData firstChild = (SheetData) this._SheetNameDict[sheetName].Worksheet.FirstChild;
                Row row = new Row();
                foreach (Cell cell in cellList)
                {
                    row.Append(new OpenXmlElement[] { cell });
                }
                firstChild.AppendChild<Row>(row);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the value text directly in the cell with the given type; Number cells need text
        /// in invariant number format, which is why the record writers format with
        /// InvariantCulture.
        /// </summary>
        private Cell ConstructCell(string value, CellValues dataType)
        {
            return new Cell { 
                CellValue = new CellValue(value),
                DataType = new EnumValue<CellValues>(dataType)
            };
        }

        /// <summary>
        /// Creates the package, its workbook part and an empty Sheets list, then saves the
        /// workbook; CreateExcelSheet needs both _WorkbookPart and _Sheets, so this must succeed
        /// first.
        /// </summary>
        public bool CreateExcelDocument(string filename)
        {
            try
            {
                this._Document = SpreadsheetDocument.Create(filename, SpreadsheetDocumentType.Workbook);
                this._WorkbookPart = this._Document.AddWorkbookPart();
                this._WorkbookPart.Workbook = new Workbook();
                this._Sheets = this._WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
                this._WorkbookPart.Workbook.Save();
            }
            catch (Exception exception)
            {
                this.LastError = exception.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a worksheet part, links it into the sheet list by relationship id and sheetId, and
        /// registers it by name. A name already in the workbook returns false without setting
        /// LastError.
        /// </summary>
        public bool CreateExcelSheet(string sheetName)
        {
            if (GetSheetFromName(this._WorkbookPart, sheetName) != null)
            {
                return false;
            }
            try
            {
                WorksheetPart part = this._WorkbookPart.AddNewPart<WorksheetPart>();
                part.Worksheet = new Worksheet();
                // Id ties the sheet entry to its worksheet part through the workbook's
                // relationship id.
                Sheet sheet = new Sheet {
                    Id = this._WorkbookPart.GetIdOfPart(part),
                    SheetId = this._SheetID,
                    Name = sheetName
                };
                this._Sheets.Append(new OpenXmlElement[] { sheet });
                // Makes this sheet the target of WriteInfor until the next sheet is created.
                this._SheetData = part.Worksheet.AppendChild<SheetData>(new SheetData());
                this._SheetID += 1;
                this._SheetNameDict.Add(sheetName, part);
            }
            catch (Exception exception)
            {
                this.LastError = exception.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the workbook with all its sheets and closes the file. Until then the file on disk
        /// is not a whole workbook.
        /// </summary>
        public bool CloseExcelDocument()
        {
            try
            {
                this._WorkbookPart.Workbook.Save();
                this._Document.Dispose();
            }
            catch (Exception exception)
            {
                this.LastError = exception.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first sheet whose name equals sheetName exactly, with case counting, or null
        /// when none matches; sheets without a name are skipped.
        /// </summary>
        public static Sheet GetSheetFromName(WorkbookPart workbookPart, string sheetName)
        {
            return (from s in workbookPart.Workbook.Sheets.Elements<Sheet>()
                where s.Name.HasValue && (s.Name.Value == sheetName)
                select s).FirstOrDefault<Sheet>();
        }

        /// <summary>
        /// Chooses header arrays: langidx 0 and 1 pick two label sets, unitC picks the Ex variants
        /// of the general and cycle arrays, and the EIS array is the same for both. Any other
        /// langidx leaves the current arrays as they were.
        /// </summary>
        public void GenColLanguage(bool unitC, int langidx)
        {
            switch (langidx)
            {
                case 0:
                    this._ColumnGeneral = unitC ? DataFileTextWriter._ColGeneralArrayEx : DataFileTextWriter._ColGeneralArray;
                    this._ColumnCycle = unitC ? DataFileTextWriter._ColCycleArrayEx : DataFileTextWriter._ColCycleArray;
                    this._ColumnEIS = DataFileTextWriter._ColEisArray;
                    break;

                case 1:
                    this._ColumnGeneral = unitC ? DataFileTextWriter._ColGeneralArrayEx_Kor : DataFileTextWriter._ColGeneralArray_Kor;
                    this._ColumnCycle = unitC ? DataFileTextWriter._ColCycleArrayEx_Kor : DataFileTextWriter._ColCycleArray_Kor;
                    this._ColumnEIS = DataFileTextWriter._ColEisArray;
                    break;
            }
        }

        /// <summary>
        /// Writes the named worksheet's XML into the package; an unknown name does nothing and
        /// still returns true.
        /// </summary>
        public bool SaveExcelSheet(string sheetName)
        {
            try
            {
                if (this._SheetNameDict.ContainsKey(sheetName))
                {
                    this._SheetNameDict[sheetName].Worksheet.Save();
                }
            }
            catch (Exception exception)
            {
                this.LastError = exception.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a header row in which every entry becomes a text cell, left to right.
        /// </summary>
        public bool WriteColumn(string sheetName, string[] colArr)
        {
            List<Cell> cellList = new List<Cell>();
            foreach (string text in colArr)
            {
                cellList.Add(this.ConstructCell(text, CellValues.String));
            }
            return this.AppendRow(sheetName, cellList);
        }

        /// <summary>
        /// Writes a row of numeric cells; each entry must be number text such as "3.5", since every
        /// cell is typed Number.
        /// </summary>
        public bool WriteData(string sheetName, string[] dataArr)
        {
            List<Cell> cellList = new List<Cell>();
            foreach (string text in dataArr)
            {
                cellList.Add(this.ConstructCell(text, CellValues.Number));
            }
            return this.AppendRow(sheetName, cellList);
        }

        /// <summary>
        /// Writes one cycle summary row of 15 numeric cells: the caller's index, then the record's
        /// fields in a fixed order that sets the sheet's column order.
        /// </summary>
        public bool WriteData(string sheetName, int dataIdx, UnitReportCycleData urcd)
        {
            List<Cell> cellList = new List<Cell>();
            cellList.Add(this.ConstructCell(dataIdx.ToString(), CellValues.Number));
            // CycleNo is stored from zero and shown from one: a CycleNo of 0 is written as 1.
            cellList.Add(this.ConstructCell((urcd.CycleNo + 1).ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.ChgQ.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.DChgQ.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.AccQ.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.ChgEgy.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.DChgEgy.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.AccEgy.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.CoulEff.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.EgyEff.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.MaxV.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.ChgLastV.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.DChgLastV.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.ChgQs.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urcd.DChgQs.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            return this.AppendRow(sheetName, cellList);
        }

        /// <summary>
        /// Writes one general record row of 16 cells; times go out as total seconds and the last
        /// cell, Range, is text.
        /// </summary>
        public bool WriteData(string sheetName, int dataIdx, UnitReportGeneralData urgd)
        {
            List<Cell> cellList = new List<Cell>();
            cellList.Add(this.ConstructCell(dataIdx.ToString(), CellValues.Number));
            // A TestTime of 1 minute 30.5 seconds becomes 90.5.
            cellList.Add(this.ConstructCell(urgd.TestTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            // Cycle and step numbers are shifted to start at one, as in the cycle row.
            cellList.Add(this.ConstructCell((urgd.CycleNo + 1).ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.CycleTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell((urgd.StepNo + 1).ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.StepTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Current.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Voltage.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Auxiliary.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Temperature.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Ocp.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Power.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Load.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.AccQ.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.AbsQ.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(urgd.Range, CellValues.String));
            return this.AppendRow(sheetName, cellList);
        }

        /// <summary>
        /// Writes one EIS record row of 22 cells; FileNo is shifted to start at one while CycleNo
        /// and StepNo are written as stored, and Setting goes out as text.
        /// </summary>
        public bool WriteData(string sheetName, int dataIdx, SMData.UnitSMEisData used)
        {
            List<Cell> cellList = new List<Cell>();
            cellList.Add(this.ConstructCell(dataIdx.ToString(), CellValues.Number));
            cellList.Add(this.ConstructCell(used.TestTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell((used.FileNo + 1).ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.FileTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.CycleNo.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.CycleTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.StepNo.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.StepTime.TotalSeconds.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Frequency.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Zre.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Zim.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Zmag.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.ZPhase.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Vdc.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Idc.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Vac.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Iac.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Temperature.ToString(CultureInfo.InvariantCulture), CellValues.Number));
            // Reads Aux at indexes 0 to 2, so Aux needs at least three entries; a shorter array
            // throws here, outside any try.
            cellList.Add(this.ConstructCell(used.Aux[0].ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Aux[1].ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Aux[2].ToString(CultureInfo.InvariantCulture), CellValues.Number));
            cellList.Add(this.ConstructCell(used.Setting.ToString(), CellValues.String));
            return this.AppendRow(sheetName, cellList);
        }

        /// <summary>
        /// Writes each string as its own row with one text cell in column A. Rows go to the most
        /// recently created sheet through _SheetData, whatever sheetName is passed, and the result
        /// is always true.
        /// </summary>
        public bool WriteInfor(string sheetName, string[] infoArr)
        {
            foreach (string str in infoArr)
            {
                Row row = new Row();
                row.Append(new OpenXmlElement[] { this.ConstructCell(str, CellValues.String) });
                this._SheetData.AppendChild<Row>(row);
            }
            return true;
        }

        /// <summary>
        /// The three header properties return the arrays from GenColLanguage, or null before it has
        /// chosen any.
        /// </summary>
        public string[] ColumnCycle
        {
            get
            {
                return this._ColumnCycle;
            }
        }

        public string[] ColumnEIS
        {
            get
            {
                return this._ColumnEIS;
            }
        }

        public string[] ColumnGeneral
        {
            get
            {
                return this._ColumnGeneral;
            }
        }
    }
}
