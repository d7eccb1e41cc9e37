// Example: runs the jobs of the project against the stand-ins and prints what came back.
// Usage: Example.exe [data folder of the DBWebService stand-in]
using System;
using System.Data;
using System.IO;
using Draletia;

static class Program
{
	static void Main(string[] args)
	{
		// The planner runs first and needs no server; the data layer needs the service to be
		// reachable.
		Planner();
		// The argument should be the data folder the server was started with, because steps 6 and
		// 7 check files in it directly.
		DataLayer(Path.GetFullPath(args.Length > 0 ? args[0] : "dbws-data"));
	}

	// ---- Data layer (Draletia): ServiceManaged against the DBWebService stand-in (127.0.0.1 from Draletia.dll.config) ----
	static void DataLayer(string sData)
	{
		// A fresh folder for each run. It ends in a slash because later paths are built by plain
		// concatenation.
		string sOut = Path.Combine(Path.GetTempPath(), "draletia-example-" + Guid.NewGuid().ToString("N")) + "/";
		Directory.CreateDirectory(sOut);

		Console.WriteLine("1 InitService: " + ServiceManaged.InitService());

		// Deleting before inserting makes the demo user the same on every run.
		ServiceManaged.ExecuteNonQuery("DELETE FROM [users] WHERE [IDUser] = 1;");
		ServiceManaged.ExecuteNonQuery("INSERT INTO [users] ([IDUser], [UserName], [Password]) VALUES (1, 'demo', 'demo');");
		string sID = ServiceManaged.Credential("demo", "demo");
		// The wrong password shows what Credential gives back on failure.
		Console.WriteLine("2 Credential demo/demo: '" + sID + "', demo/wrong: '" + ServiceManaged.Credential("demo", "wrong") + "'");

		Console.WriteLine("3 VersionDB: " + ServiceManaged.VersionDB());

		DataTable dt = ServiceManaged.GetTableData("SELECT [IDUser], [UserName] FROM [users] ORDER BY [IDUser];");
		Console.Write("4 GetTableData users:");
		foreach (DataRow row in dt.Rows)
			Console.Write(" " + row["IDUser"] + "=" + row["UserName"]);
		Console.WriteLine();

		ServiceManaged.ExecuteNonQuery("DELETE FROM [userlocation] WHERE [IDUser] = 1;");
		ServiceManaged.ExecuteNonQuery("INSERT INTO [userlocation] ([IDUser], [IDLocation]) VALUES (1, 2), (1, 4);");
		// User 99 has no location rows, which shows the empty case next to user 1's two locations.
		Console.WriteLine("5 GetUserLocation " + sID + ": " + ServiceManaged.GetUserLocation(sID) + ", user 99: " + ServiceManaged.GetUserLocation("99"));

		// The map is written straight into the server's maps folder, created if missing, so
		// CopyMappa has a file to fetch.
		File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(sData, "maps")).FullName, "example.map"), "map of the example");
		ServiceManaged.CopyMappa("example.map", sOut + "example.map");
		ServiceManaged.CopyDBBackup(sOut + "backup.db");
		ServiceManaged.CopyDBStat(sOut + "stat.db");
		// A missing copy prints "(none)", and Length gives 0 for a missing file, so failed copies
		// show up in the output instead of throwing.
		Console.WriteLine("6 CopyMappa: '" + (File.Exists(sOut + "example.map") ? File.ReadAllText(sOut + "example.map") : "(none)") +
			"', CopyDBBackup: " + Length(sOut + "backup.db") + " bytes, CopyDBStat: " + Length(sOut + "stat.db") + " bytes");

		File.WriteAllText(sOut + "note.txt", "attachment of the example");
		// The server's attach folder is then checked for the file, once after the upload and once
		// after DeleteFileAttach.
		ServiceManaged.UpdloadFileAttach(sOut, "note.txt");
		string sAttach = Path.Combine(sData, "attach", "note.txt");
		Console.Write("7 UpdloadFileAttach: on server " + File.Exists(sAttach));
		ServiceManaged.DeleteFileAttach("note.txt");
		Console.WriteLine(", after DeleteFileAttach " + File.Exists(sAttach));

		Console.WriteLine("8 GetLicenseKey: " + ServiceManaged.GetLicenseKey("1", "SN-1", Environment.MachineName, "demo"));
		Console.WriteLine("8 PutLicenseKey: " + ServiceManaged.PutLicenseKey("1", "SN-1", "KEY-1", Environment.MachineName, "demo"));
		Console.WriteLine("8 CheckLicenseKey: " + ServiceManaged.CheckLicenseKey("1", "SN-1", Environment.MachineName, "demo"));
		// Only the local temporary copies go; example.map stays in the data folder.
		Directory.Delete(sOut, true);
	}

	static long Length(string sFile) => File.Exists(sFile) ? new FileInfo(sFile).Length : 0;
	// ---- end of the data layer ----

	// ---- Planner (TablePosition): document, frame and view from their factories, a table on a map, a dialog's exchange (no server needed) ----
	static unsafe void Planner()
	{
		var doc = (CTablePositionDoc*)Module1.Doc_CreateObject();
		var frame = (CMainFrame*)Module1.MainFrame_CreateObject();
		var view = (CTablePositionView*)Module1.View_CreateObject();
		*(int*)((byte*)view + 116) = (int)doc;
		// The document pointer was stored at +116 of the view by hand, so this prints True only if
		// View_GetDocument returns that same pointer.
		Console.WriteLine("P2 1 factories: document " + (doc != null) + ", frame " + (frame != null) + ", view of the document " + (Module1.View_GetDocument(view) == doc));

		var table = (CTavolo*)Module1.@new(128u);
		Module1.Tavolo_SetCx(table, 120);
		// Placing a 120-wide table at x 750 on an 800-wide map runs past the edge, and the printed
		// position shows what Tavolo_SetPosition makes of that.
		Module1.Tavolo_SetPosition(table, 750, 20, 800, 600);
		Console.WriteLine("P2 2 table 120 cm at (750, 20) on a map 800 x 600 cm: placed at (" + Module1.Tavolo_GetX(table, 0) + ", " + Module1.Tavolo_GetY(table, 0) + ") cm, " + Module1.Tavolo_GetCx(table, 0) + " x " + Module1.Tavolo_GetCy(table, 0));

		var dlg = (CLoginDlg*)Module1.@new(192u);
		Module1.CDialog_Create((CDialog*)dlg, 100u, null);
		// The exchange is set before any update, as EventPage1_Construct does for its page.
		Module1.SetDoDataExchange(dlg, &Module1.LoginDlg_DoDataExchange);
		// fixed pins the string while its address is passed to the control.
		fixed (char* user = "demo")
			Module1.CWnd_SetWindowText(Module1.CWnd_GetDlgItem((CWnd*)dlg, 1031), user);
		Module1.LoginDlg_UpdateOkButton(dlg);
		var ok = Module1.W(*(int*)((byte*)Module1.CWnd_GetDlgItem((CWnd*)dlg, 1) + 32)).Enabled;
		Console.Write("P2 3 login exchange, user only: user '" + new string(Module1.WString_CStr((ATL.CSimpleStringT*)((byte*)dlg + 184))) + "', OK enabled " + ok);
		// Control 1027 is then filled and OK is checked again, so the two printed states contrast
		// the user name alone with the user name plus the password.
		fixed (char* pw = "secret")
			Module1.CWnd_SetWindowText(Module1.CWnd_GetDlgItem((CWnd*)dlg, 1027), pw);
		Module1.LoginDlg_UpdateOkButton(dlg);
		ok = Module1.W(*(int*)((byte*)Module1.CWnd_GetDlgItem((CWnd*)dlg, 1) + 32)).Enabled;
		Console.WriteLine("; with password: '" + new string(Module1.WString_CStr((ATL.CSimpleStringT*)((byte*)dlg + 188))) + "', OK enabled " + ok);
	}
	// ---- end of the planner ----
}
