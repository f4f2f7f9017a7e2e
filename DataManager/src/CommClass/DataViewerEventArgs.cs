/*
 * Carries the schedule file and data file a viewer should open, whether it opens for modifying or
 * viewing, and the channel page to show first.
 */
using System;

namespace DataManager.CommClass
{
    public class DataViewerEventArgs : EventArgs
    {
        #region Property

        // 공정이벤트가 발생한 파일명
        public string SchFileName { get; set; }
        // 선택 공정이벤트와 연결된 파일명
        public string DataFileName { get; set; }
        // Modify 타입일때 true, View 타입일때 false
        public bool Modify { get; set; }
        public bool View { get; set; }
        // 초기에 보여줄 페이지
        public int Channel { get; set; }
        #endregion

        /// <summary>
        /// Opens with both flags false and Channel at -1.
        /// </summary>
        public DataViewerEventArgs(string schfilename, string datafilename)
        {
            DataFileName = datafilename;
            SchFileName = schfilename;
            Modify = false;
            View = false;
            Channel = -1;
        }

        /// <summary>
        /// This overload leaves DataFileName null.
        /// </summary>
        public DataViewerEventArgs(string schfilename, bool modify, bool view, int ch)
        {
            SchFileName = schfilename;
            Modify = modify;
            View = view;
            Channel = ch;
        }
    }
}
