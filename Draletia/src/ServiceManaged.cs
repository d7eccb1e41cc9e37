/*
 * Gives the application one shared SOAP client for a remote database service and wraps each remote
 * call so that failures never reach the caller. InitService must run first: it reads the service
 * host from the program's own .config file and builds the client stored in _wsclient, which every
 * other method then uses. Calls that return a value hand back a fallback on failure: the exception
 * text, an empty table, or a default string. Calls without a return value show the error in a
 * message box. The license methods build SQL text with SqlText and SqlNumber and run it through
 * the same client, and the backup methods pass that client on to modal forms.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

using System.ServiceModel;
using System.ServiceModel.Channels;

using Microsoft.Win32;

/// Versione Web Service
namespace Draletia
{
  public static class ServiceManaged
  {
    /// <summary>
    /// Endpoint, binding and client are set together by InitService and stay null until it
    /// succeeds. A call made before then throws NullReferenceException inside the wrapper's try, so
    /// it is reported like any other failure.
    /// </summary>
    private static EndpointAddress _endp = null;
    private static BasicHttpBinding _baseHttp = null;
    private static System.ServiceModel.Channels.Binding _bnd = null;
    private static DBWebService.DBWebServiceSoapClient _wsclient = null;

    /// <summary>
    /// Returns true only when the config file was read and the client was built. Any exception is
    /// shown in a message box and leaves the result false.
    /// </summary>
    public static bool InitService()
    {
      bool bResult = false;

      string codebase = Assembly.GetExecutingAssembly().CodeBase;
      UriBuilder uri = new UriBuilder(codebase);
      string sPath = Uri.UnescapeDataString(uri.Path);

      XmlDataDocument xmldoc = new XmlDataDocument();

      try
      {
        using (FileStream fs = new FileStream(sPath + ".config", FileMode.Open, FileAccess.Read))
          xmldoc.Load(fs);

        // Only the text of the first child of the first settings element is used, and it becomes
        // the host part of the URL. If that element has no child, Item(0) is null and the general
        // catch reports the failure.
        XmlNodeList xmlnode = xmldoc.GetElementsByTagName("Draletia.Properties.Settings");
        string sOndeXml = string.Empty;
        if (xmlnode.Count > 0)
        {
          XmlNode nodeTMP = xmlnode[0].ChildNodes.Item(0);
          sOndeXml = nodeTMP.InnerText.ToString();
        }

        _endp = new EndpointAddress(@"https://" + sOndeXml + @"/dbservices/DBWebService.asmx");
        // Transport mode requires the https scheme used in the endpoint above.
        _baseHttp = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
        // 16 * 1048576 = 16,777,216 bytes, the largest reply accepted. This bounds the byte arrays
        // returned by GetMappa, GetDBBackup and GetDBStat.
        _baseHttp.MaxReceivedMessageSize = 16 * 1048576;
        _bnd = _baseHttp;
        _wsclient = new DBWebService.DBWebServiceSoapClient(_bnd, _endp);

        bResult = true;
      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return bResult;
    }

    /// <summary>
    /// Returns the service's answer or, on failure, the exception message in the same string, so a
    /// caller can tell the two apart only by content.
    /// </summary>
    public static string Credential(string User, string Password)
    {
      string sResult = string.Empty;
      try
      {
        sResult = _wsclient.GetCredential(User, Password);
      }
      catch (System.Net.WebException wex)
      {
        sResult = wex.Message;
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        sResult = sex.Message;
      }
      catch (Exception ex)
      {
        sResult = ex.Message;
      }

      return sResult;
    }

    public static string VersionDB()
    {
      string sResult = string.Empty;
      try
      {
        sResult = _wsclient.GetVersionDB();
      }
      catch (System.Net.WebException wex)
      {
        sResult = wex.Message;
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        sResult = sex.Message;
      }
      catch (Exception ex)
      {
        sResult = ex.Message;
      }

      return sResult;
    }

    /// <summary>
    /// Downloads a file from the service by name and writes it locally. A null reply leaves
    /// fileTarget untouched, and an existing target is overwritten.
    /// </summary>
    public static void CopyMappa(string fileSource, string fileTarget)
    {
      try
      {
        byte[] myDB = null;

        myDB = _wsclient.GetMappa(fileSource);
        if (myDB != null)
        {
          File.WriteAllBytes(fileTarget, myDB);
        }
        
      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public static void CopyDBBackup(string fileTarget)
    {
      try
      {
        byte[] myDB = null;

        myDB = _wsclient.GetDBBackup();
        if (myDB != null)
        {
          File.WriteAllBytes(fileTarget, myDB);
        }

      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public static void CopyDBStat(string fileTarget)
    {
      try
      {
        byte[] myDB = null;

        myDB = _wsclient.GetDBStat();
        if (myDB != null)
        {
          File.WriteAllBytes(fileTarget, myDB);
        }

      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The local path is the plain concatenation filePath + fileSource, so filePath must end with a
    /// separator (for example "C:\\Att\\" + "a.pdf"), while the service receives only fileSource.
    /// If the file does not exist, nothing is sent and no message is shown.
    /// </summary>
    public static void UpdloadFileAttach(string filePath, string fileSource)
    {
      try
      {
        byte[] fileTarget = null;

        if (File.Exists(filePath + fileSource))
        {
          fileTarget = File.ReadAllBytes(filePath + fileSource);
          _wsclient.PutFileAttach(fileSource, fileTarget);
        }

      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public static void DeleteFileAttach(string fileName)
    {
      try
      {
        _wsclient.DeleteFileAttach(fileName);
      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    
    /// <summary>
    /// On failure returns a new empty table named "Ordini" with no columns, so callers that loop
    /// over Rows see zero rows rather than null.
    /// </summary>
    public static DataTable GetTableData(string sSql)
    {
      try
      {
        return _wsclient.GetTableData(sSql);
      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return new DataTable("Ordini");
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return new DataTable("Ordini");
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return new DataTable("Ordini");
      }
    }

    public static void ExecuteNonQuery(string sSql)
    {
      try
      {
        _wsclient.ExecuteNonQuery(sSql);
      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Joins every IDLocation of the user into a comma-separated list, ordered as the query sorts
    /// them. For example, rows 3 and 7 give "3, 7". With no rows, or after an error, the result
    /// stays "0".
    /// </summary>
    public static string GetUserLocation(string sIDUser)
    {
      string sResult = "0";

      try
      {
        DataTable dtDB = new DataTable("UserLocation");

        // This calls the client directly rather than the wrapper GetTableData, so failures reach
        // the catches below, where the result stays "0".
        dtDB = _wsclient.GetTableData("SELECT [userlocation].[IDLocation] FROM [userlocation] WHERE (([userlocation].[IDUser]) = " + SqlNumber(sIDUser) + ") ORDER BY [userlocation].[IDLocation];");
        foreach (DataRow myRow in dtDB.Rows)
        {
          if (sResult == "0")
          {
            sResult = myRow["IDLocation"].ToString();
          }
          else
          {
            sResult += ", " + myRow["IDLocation"].ToString();
          }
        }

        dtDB.Dispose();

      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (OleDbException dbex)
      {
        DisplayOleDbErrors(dbex.Errors);
      }
      catch (Exception ex)
      {
        DisplayErrors(ex);
      }

      return sResult;
    }

    /// <summary>
    /// Looks first for a row already bound to this computer and user. If one exists, it returns a
    /// refusal message instead of a key. Otherwise it returns the key of a row whose activation
    /// code, computer and user are all null or empty. Messages start with '*'. After an exception
    /// the result is whatever was set before it, usually empty.
    /// </summary>
    public static string GetLicenseKey(string IDCatering, string sSerialCode, string sComputerName, string sUserName)
    {
      string sResult = string.Empty;
      string sSql = string.Empty;

      try
      {
        DataTable dtDB = new DataTable("LicenseKey");
                       
        sSql = "SELECT TOP 1 [Licensekey] FROM [cateringtableposition] WHERE [IDcatering] = " + SqlNumber(IDCatering) +
               " AND [TableComputer] = '" + SqlText(sComputerName) + "' AND [TableUserName] = '" + SqlText(sUserName) + "';";
        dtDB = _wsclient.GetTableData(sSql);
        // TOP 1 limits the reply to at most one row, so the loop assigns at most once.
        foreach (DataRow myRow in dtDB.Rows)
        {
          sResult = myRow["Licensekey"].ToString();
        }
        dtDB.Dispose();

        if (string.IsNullOrEmpty(sResult))
        {
          // ISNULL(x, '') = '' treats null and empty alike, so a row counts as free only when all
          // three fields are blank.
          sSql = "SELECT TOP 1 [Licensekey] FROM [cateringtableposition] WHERE [IDcatering] = " + SqlNumber(IDCatering) +
                 "  AND ISNULL([ActivationCode], '') = '' AND ISNULL([TableComputer], '') = '' AND ISNULL([TableUserName], '') = '';";
          dtDB = _wsclient.GetTableData(sSql);
          foreach (DataRow myRow in dtDB.Rows)
          {
            sResult = myRow["Licensekey"].ToString();
          }
          dtDB.Dispose();

          if (string.IsNullOrEmpty(sResult))
          {
            sResult = "*Nessuna licenza disponibile per questo computer...";
          }
        }
        else
        {
          sResult = "*Non può essere attivata un'altra licenza su questo computer...";
        }

      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (OleDbException dbex)
      {
        DisplayOleDbErrors(dbex.Errors);
      }
      catch (Exception ex)
      {
        DisplayErrors(ex);
      }

      return sResult;
    }

    /// <summary>
    /// Runs the same first query as GetLicenseKey and returns the key already bound to this
    /// computer and user, or a '*' message when none is.
    /// </summary>
    public static string CheckLicenseKey(string IDCatering, string sSerialCode, string sComputerName, string sUserName)
    {
      string sResult = string.Empty;
      string sSql = string.Empty;

      try
      {
        DataTable dtDB = new DataTable("LicenseKey");

        sSql = "SELECT TOP 1 [Licensekey] FROM [cateringtableposition] WHERE [IDcatering] = " + SqlNumber(IDCatering) +
               " AND [TableComputer] = '" + SqlText(sComputerName) + "' AND [TableUserName] = '" + SqlText(sUserName) + "';";
        dtDB = _wsclient.GetTableData(sSql);
        foreach (DataRow myRow in dtDB.Rows)
        {
          sResult = myRow["Licensekey"].ToString();
        }
        dtDB.Dispose();

        if (string.IsNullOrEmpty(sResult))
        {
          sResult = "*Nessuna licenza attivata per questo computer...";
        }

      }
      catch (System.Net.WebException wex)
      {
        MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (System.Web.Services.Protocols.SoapException sex)
      {
        MessageBox.Show(sex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (OleDbException dbex)
      {
        DisplayOleDbErrors(dbex.Errors);
      }
      catch (Exception ex)
      {
        DisplayErrors(ex);
      }

      return sResult;
    }

    /// <summary>
    /// Binds the license row to the serial code, computer and user. After this, the first query in
    /// GetLicenseKey and CheckLicenseKey finds the row. ExecuteNonQuery reports its own errors in a
    /// message box, so this method returns true in every case.
    /// </summary>
    public static bool PutLicenseKey(string IDCatering, string sSerialCode, string sLicenseKey, string sComputerName, string sUserName)
    {
      string sSql = string.Empty;

      sSql = "UPDATE [cateringtableposition] SET [ActivationCode] = '" + SqlText(sSerialCode) + "', [TableUserName] = '" + SqlText(sUserName) + "', " +
             "[TableComputer] = '" + SqlText(sComputerName) + "' WHERE [IDcatering] = " + SqlNumber(IDCatering) + " AND [Licensekey] = '" + SqlText(sLicenseKey) + "';";
      ExecuteNonQuery(sSql);

      return true;
    }

    /// <summary>
    /// Shows the backup form modally with the shared client and the given settings. ShowDialog
    /// blocks until the form closes, and a form shown that way is not disposed on close, hence the
    /// explicit Dispose.
    /// </summary>
    public static void ExecuteBackup(string sPathFile, string sPathFileStat, string sIDCatering, string sUserLocation, bool bUseSQLServer)
    {
      BackupForm myBackupForm = new BackupForm();
      myBackupForm.DefaultPath = sPathFile;
      myBackupForm.DefaultPathStat = sPathFileStat;
      myBackupForm.IDCatering = sIDCatering;
      myBackupForm.UserLocation = sUserLocation;
      myBackupForm.UseSQLServer = bUseSQLServer;
      myBackupForm.WSClient = _wsclient;
      myBackupForm.ShowDialog();
      myBackupForm.Dispose();
    }

    public static void ViewBackup(string sPathFile)
    {                                       
      ViewBackupForm myViewBackupForm = new ViewBackupForm();
      myViewBackupForm.DefaultPath = sPathFile;
      myViewBackupForm.WSClient = _wsclient;
      myViewBackupForm.ShowDialog();
      myViewBackupForm.Dispose();
    }

    #region "Private"

    /// <summary>
    /// Doubles each single quote so the value fits between quotes in SQL text; for example, O'Brien
    /// becomes O''Brien. Null stays null, and C# concatenation turns it into nothing, giving ''.
    /// </summary>
    private static string SqlText(string sValue)
    {
      return sValue == null ? null : sValue.Replace("'", "''");
    }

    /// <summary>
    /// Emits the parsed integer or the literal NULL. For example, "42" and " 42 " give 42, while
    /// "abc", "" and null give NULL, so the text placed in the SQL is always digits, an optional
    /// minus sign, or NULL.
    /// </summary>
    private static string SqlNumber(string sValue)
    {
      long lValue;
      return long.TryParse(sValue, out lValue) ? lValue.ToString() : "NULL";
    }

    /// <summary>
    /// Shows one message box per OleDbError, clearing the builder after each so that messages do
    /// not accumulate. NativeError is printed in hex, so 255 appears as FF.
    /// </summary>
    private static void DisplayOleDbErrors(OleDbErrorCollection errorCollection)
    {
      StringBuilder stbErrorMessages = new StringBuilder();

      foreach (OleDbError myErr in errorCollection)
      {
        stbErrorMessages.Append("\n Error Code: " + myErr.NativeError.ToString("X"));
        stbErrorMessages.Append("\n Message   : " + myErr.Message);
        stbErrorMessages.Append("\n SQL State : " + myErr.SQLState);
        stbErrorMessages.Append("\n Source    : " + myErr.Source);

        MessageBox.Show(stbErrorMessages.ToString(), "Ole Db Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        stbErrorMessages.Remove(0, stbErrorMessages.Length);
      }
    }

    private static void DisplayErrors(Exception err)
    {
      MessageBox.Show(err.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    #endregion    
  }
}
