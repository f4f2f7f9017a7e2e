/*
 * Derives the destination file name for converting a source file. The constructor splits the
 * source path into its name parts. SetDstFile must run before the Dst properties give a useful
 * value, because DstFile stays unset until then.
 */
using System.IO;

namespace DataManager.CommClass
{
    public class ConvFactor
    {
        string _SrcFileName;
        string _SrcFileNameWithoutExt;

        #region Property
        public string SrcFile { get; private set; }
        public string DstFile { get; private set; }
        public string SrcFileName { get { return _SrcFileName; } }
        public string DstFileName { get { return Path.GetFileName(DstFile); } }
        public string SrcFileNameWithoutExt { get { return _SrcFileNameWithoutExt; } }
        public string DstFileNameWithoutExt { get { return Path.GetFileNameWithoutExtension(DstFile); } }
        public string SrcPath { get { return Path.GetDirectoryName(SrcFile); } }
        public string DstPath { get { return Path.GetDirectoryName(DstFile); } }
        public StatusString Status { get; private set; }
        #endregion

        public ConvFactor(string srcfile, StatusString status)
        {
            SrcFile = srcfile;
            Status = status;
            _SrcFileName = Path.GetFileName(SrcFile);
            _SrcFileNameWithoutExt = Path.GetFileNameWithoutExtension(SrcFile);
        }

        /// <summary>
        /// SetDstFile = 변환파일명 설정
        /// </summary>
        /// <param name="path">변환 파일을 저장할 경로</param>
        /// <param name="type">변환파일 타입(0:일반, 1:수명력, 2:EIS(*.zim 파일에 한해서))</param>
        /// <param name="extension">변환파일 확장자</param>
        public void SetDstFile(string path, int type, string extension)
        {
            string cycstr = string.Empty;
            // Types 0, 1 and 2 add _DC, _CYC and _EIS, and any other type adds no suffix. The
            // extension is appended as given, so it needs its own dot. For example, source
            // run1.raw with type 1 and extension ".csv" gives run1_CYC.csv in the given path.
            switch (type)
            {
                case 0: cycstr = "_DC"; break;
                case 1: cycstr = "_CYC"; break;
                case 2: cycstr = "_EIS"; break;
            }
            DstFile = Path.Combine(path, string.Format("{0}{1}{2}", SrcFileNameWithoutExt, cycstr, extension));
        }
    }
}
