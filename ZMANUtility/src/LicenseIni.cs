/*
 * Checks an older and a newer license INI file and carries user details forward when the newer one
 * lacks a license. FindLicenseIni reads sections through the Windows profile API and sets the
 * public flags as it goes. It copies the [UserInfo] values only when the old file exists and has a
 * license code, and the new file is missing or has none. CopyModelFile copies a file only when the
 * destination is absent.
 */
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ZMANUtility
{
  public class LicenseIni
  {
    #region DLL Import
    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section,
        string key, string val, string filePath);

    [DllImport("Kernel32")]
    private static extern int GetPrivateProfileString(string section,
    string key, string def, StringBuilder retVal,
    int size, string filePath);
    #endregion
    /// <summary>
    /// The code here only ever sets these to true, so a second FindLicenseIni call on the same
    /// instance cannot clear a flag from the first.
    /// </summary>
    public bool OldFileExists = false;
    public bool OldFileLicensed = false;
    public bool NewFileExists = false;
    public bool NewFileLicensed = false;
    public bool CopyNew = false;

    /// <summary>
    /// Each check depends on the one before it. If the old file is missing or has no LC value under
    /// [ZMAN2x], nothing further is checked.
    /// </summary>
    public void FindLicenseIni(string oldfile, string newfile)
    {
      // reference: http://msdn.microsoft.com/en-us/library/system.io.file.exists.aspx
      bool v = System.IO.File.Exists(oldfile);
      if (v)
      {
        OldFileExists = true;
        var l = IsLicensed("ZMAN2x", oldfile); // not managed, so just reading from .ini
        if (l)
        {
          OldFileLicensed = true;
          v = System.IO.File.Exists(newfile);
          if (v)
          {
            NewFileExists = true;
            var p = IsLicensed("ZMAN2.5", newfile);
            // A new file without an LC value under [ZMAN2.5] gets the old user details written
            // into it, and CopyNew records that this happened.
            if (!p)
            { // not licensed, try again with values from old license.ini
              CopyNewUserInfo(oldfile, newfile);
              CopyNew = true;
            }
            else
              NewFileLicensed = true;
          }
          else
          {
            // WritePrivateProfileString creates a missing file, so here CopyNew becomes true while
            // NewFileExists stays false.
            CopyNewUserInfo(oldfile, newfile);
            CopyNew = true;
          }
        }
      }
    }

    public void CopyModelFile(string oldfile, string newfile)
    { // copy calsheet.dht;curveblk.dht;recordclr.dht;psimcoeff.txt to CommonAppData\OBRITRA LAB
      // reference: http://msdn.microsoft.com/en-us/library/system.io.file.exists.aspx
      bool v = System.IO.File.Exists(newfile);
      // An existing destination is never overwritten, and if neither file exists nothing happens.
      if (!v)
      {
        v = System.IO.File.Exists(oldfile);
        if (v)
          System.IO.File.Copy(oldfile, newfile);
      }
    }

    private string ReadIniString(string section, string key, string def, string file)
    {
      // Values longer than the 255-character buffer come back truncated, and a missing key yields
      // def.
      var sv = new StringBuilder(255);
      GetPrivateProfileString(section, key, def, sv, sv.Capacity, file);
      return sv.ToString();
    }

    private bool IsLicensed(string section, string file)
    {
      /*
           [ZMAN2.5]
           TM=Z-MAN 2.x Licensed
           EM=customeremail
           PC=<product code>
           LC=<license code>
      */
      var s = ReadIniString(section, "LC", "", file);
      // Only a non-empty LC value counts, and its content is not checked. An absent file or
      // section reads as the empty default.
      if (s == "")
        return false;
      return true;
    }

    private void CopyNewUserInfo(string oldfile, string newfile)
    {
      //[UserInfo]
      //FN=first name
      //LN=last name
      //EM=email address
      //PN=phone number
      //FX=fax number
      //CN=company name
      //DE=department
      //A1=address 1
      //A2=address 2
      //CO=state
      //ZC=zip
      //SN=Serial number      
      string fn = ReadIniString("UserInfo", "FN", "", oldfile);
      string ln = ReadIniString("UserInfo", "LN", "", oldfile);
      string em = ReadIniString("UserInfo", "EM", "", oldfile);
      string pn = ReadIniString("UserInfo", "PN", "", oldfile);
      string fx = ReadIniString("UserInfo", "FX", "", oldfile);
      string cn = ReadIniString("UserInfo", "CN", "", oldfile);
      string de = ReadIniString("UserInfo", "DE", "", oldfile);
      string a1 = ReadIniString("UserInfo", "A1", "", oldfile);
      string a2 = ReadIniString("UserInfo", "A2", "", oldfile);
      string co = ReadIniString("UserInfo", "CO", "", oldfile);
      string zc = ReadIniString("UserInfo", "ZC", "", oldfile);
      string sn = ReadIniString("UserInfo", "SN", "", oldfile);

      // Every key is written even when empty, so values already in the new file's [UserInfo]
      // section are replaced, blanks included.
      WritePrivateProfileString("UserInfo", "FN", fn, newfile);
      WritePrivateProfileString("UserInfo", "LN", ln, newfile);
      WritePrivateProfileString("UserInfo", "EM", em, newfile);
      WritePrivateProfileString("UserInfo", "PN", pn, newfile);
      WritePrivateProfileString("UserInfo", "FX", fx, newfile);
      WritePrivateProfileString("UserInfo", "CN", cn, newfile);
      WritePrivateProfileString("UserInfo", "DE", de, newfile);
      WritePrivateProfileString("UserInfo", "A1", a1, newfile);
      WritePrivateProfileString("UserInfo", "A2", a2, newfile);
      WritePrivateProfileString("UserInfo", "CO", co, newfile);
      WritePrivateProfileString("UserInfo", "ZC", zc, newfile);
      WritePrivateProfileString("UserInfo", "SN", sn, newfile);

    }
  }
}
