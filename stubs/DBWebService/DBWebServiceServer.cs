// Stand-in for the DBWebService server (can't be had): the contract of Reference.cs over WCF
// BasicHttpBinding over HTTPS (certificate from cert.sh), its data in SQLite (Mono.Data.Sqlite) and files in a data folder.
using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Draletia.DBWebService;

namespace DBWebServiceStub
{
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true, UseSynchronizationContext = false)]
  public class DBWebServiceServer : DBWebServiceSoap
  {
    private readonly string sDB, sStat, sMaps, sAttach;

    private DBWebServiceServer(string sFolder)
    {
      sDB = Path.Combine(sFolder, "draletia.db");
      sStat = Path.Combine(sFolder, "stat.db");
      sMaps = Directory.CreateDirectory(Path.Combine(sFolder, "maps")).FullName;
      sAttach = Directory.CreateDirectory(Path.Combine(sFolder, "attach")).FullName;
      if (!File.Exists(sDB))
        Run(sDB, File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DBWebServiceServer).Assembly.CodeBase).LocalPath), "schema.sql")), null);
      if (!File.Exists(sStat))
        Run(sStat, "PRAGMA user_version = 1;", null);
    }

    public static ServiceHost Start(int iPort, string sFolder)
    {
      ServiceHost host = new ServiceHost(new DBWebServiceServer(sFolder));
      BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
      binding.MaxReceivedMessageSize = 16 * 1048576;
      host.AddServiceEndpoint(typeof(DBWebServiceSoap), binding, "https://127.0.0.1:" + iPort + "/dbservices/DBWebService.asmx");
      host.Open();
      return host;
    }

    public static void Main(string[] args)
    {
      int iPort = args.Length > 0 ? int.Parse(args[0]) : 8731;
      string sFolder = Path.GetFullPath(args.Length > 1 ? args[1] : "dbws-data");
      Start(iPort, sFolder);
      Console.WriteLine("DBWebService stand-in on 127.0.0.1:" + iPort + ", data in " + sFolder + " (Ctrl+C stops)");
      Thread.Sleep(Timeout.Infinite);
    }

    private static object Run(string sFile, string sSql, Func<SqliteCommand, object> query, params object[] values)
    {
      using (SqliteConnection conn = new SqliteConnection("Data Source=" + sFile))
      using (SqliteCommand cmd = new SqliteCommand(sSql, conn))
      {
        conn.Open();
        for (int i = 0; i < values.Length; i++)
          cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return query == null ? cmd.ExecuteNonQuery() : query(cmd);
      }
    }

    // SQL Server dialect the client sends: TOP n and ISNULL(a, b); SQLite reads [names] as they are.
    private static string Translate(string sSql)
    {
      sSql = Regex.Replace(sSql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
      Match m = Regex.Match(sSql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
      if (m.Success)
        sSql = "SELECT " + sSql.Substring(m.Length).Trim().TrimEnd(';') + " LIMIT " + m.Groups[1].Value + ";";
      return sSql;
    }

    public DataTable GetTableData(string sSql)
    {
      return (DataTable)Run(sDB, Translate(sSql), cmd =>
      {
        DataTable dt = new DataTable("Table");
        using (IDataReader rd = cmd.ExecuteReader()) dt.Load(rd);
        return dt;
      });
    }

    public void ExecuteNonQuery(string sSql)
    {
      Run(sDB, Translate(sSql), null);
    }

    public string GetCredential(string sUser, string sPwd)
    {
      object id = Run(sDB, "SELECT IDUser FROM users WHERE UserName = @p0 AND Password = @p1;", cmd => cmd.ExecuteScalar(), sUser, sPwd);
      return id == null ? string.Empty : id.ToString();
    }

    public string GetVersionDB()
    {
      return (string)Run(sDB, "SELECT Version FROM versiondb;", cmd => cmd.ExecuteScalar());
    }

    public GetMappaResponse GetMappa(GetMappaRequest request)
    {
      GetMappaResponse response = new GetMappaResponse();
      string sFile = Path.Combine(sMaps, Path.GetFileName(request.fileName ?? ""));
      if (File.Exists(sFile))
        response.trs = File.ReadAllBytes(sFile);
      else
        response.error = "Mappa non trovata: " + request.fileName;
      return response;
    }

    public GetDBBackupResponse GetDBBackup(GetDBBackupRequest request)
    {
      GetDBBackupResponse response = new GetDBBackupResponse();
      response.GetDBBackupResult = File.ReadAllBytes(sDB);
      return response;
    }

    public GetDBStatResponse GetDBStat(GetDBStatRequest request)
    {
      GetDBStatResponse response = new GetDBStatResponse();
      response.GetDBStatResult = File.ReadAllBytes(sStat);
      return response;
    }

    public PutFileAttachResponse PutFileAttach(PutFileAttachRequest request)
    {
      PutFileAttachResponse response = new PutFileAttachResponse();
      File.WriteAllBytes(Path.Combine(sAttach, Path.GetFileName(request.filename)), request.data);
      response.PutFileAttachResult = Path.GetFileName(request.filename);
      return response;
    }

    public void DeleteFileAttach(string filename)
    {
      File.Delete(Path.Combine(sAttach, Path.GetFileName(filename)));
    }
  }
}
