using System;

namespace DataManager.CommClass
{
    /// <summary>
    /// View settings of one kind of graph (0: general, 1: cycle, 2: EIS), shared by its windows
    /// and saved when the program closes. The axis format names are keys of that graph's axis
    /// lists.
    /// </summary>
    [Serializable]
    public class GraphSetEx
    {
        public eCurrentMode CurrentMode { get; set; }
        public string OpenPath { get; set; }
        public bool ViewLine { get; set; }
        public bool ViewPoint { get; set; }
        public bool ViewGrid { get; set; }
        public string XAxisFormat { get; set; }
        public string[] YAxesFormat { get; set; }

        public GraphSetEx(int type)
        {
            CurrentMode = eCurrentMode.Normal;
            OpenPath = string.Empty;
            ViewLine = true;
            ViewPoint = false;
            ViewGrid = true;

            switch (type)
            {
                case 1:
                    XAxisFormat = "Cycle No.";
                    YAxesFormat = new string[] { "Ch Q", "Dch Q", "None", "None" };
                    break;
                case 2:
                    XAxisFormat = "Zre";
                    YAxesFormat = new string[] { "-Zim", "None", "None", "None" };
                    break;
                default:
                    XAxisFormat = "Test time";
                    YAxesFormat = new string[] { "Eref", "I", "None", "None" };
                    break;
            }
        }
    }
}
