using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Draletia;
using Xunit;

public class StandInServer : IDisposable
{
	/// <summary>
	/// CodeBase is a URI, so LocalPath turns it into a file path; the config is that path plus
	/// ".config".
	/// </summary>
	public static readonly string Config = new Uri(typeof(ServiceManaged).Assembly.CodeBase).LocalPath + ".config";
	public readonly string Data = Path.Combine(Path.GetTempPath(), "draletia-" + Guid.NewGuid().ToString("N"));
	public static readonly int Port = int.Parse(Regex.Match(File.ReadAllText(Config), @"127\.0\.0\.1:(\d+)").Groups[1].Value);
	public ServiceHost Host;

	public StandInServer() { Start(); ServiceManaged.InitService(); }

	/// <summary>
	/// Tests that abort Host also call this to bring a new host up on the same port and data
	/// folder.
	/// </summary>
	public void Start() => Host = DBWebServiceStub.DBWebServiceServer.Start(Port, Data);

	public void Dispose() { Host.Abort(); Directory.Delete(Data, true); }
}

public class ServiceManagedTests : IClassFixture<StandInServer>, IDisposable
{
	readonly StandInServer srv;
	/// <summary>
	/// Ends in a slash so tests build paths by plain concatenation, as in local + "m".
	/// </summary>
	readonly string local = Path.Combine(Path.GetTempPath(), "draletia-local-" + Guid.NewGuid().ToString("N")) + "/";

	public ServiceManagedTests(StandInServer s) { srv = s; Directory.CreateDirectory(local); }

	public void Dispose() => Directory.Delete(local, true);

	// Runs call while a WinForms timer hands each open form (dialog or message box) to onForm, then closes it; returns their captions.
	static List<string> Modal(Action call, Action<Form> onForm = null)
	{
		var seen = new List<string>();
		// A WinForms timer ticks only while this thread pumps messages, which a modal dialog's
		// loop does; if call shows nothing, no tick runs and the list stays empty.
		using (var t = new Timer { Interval = 300 })
		{
			t.Tick += (s, e) =>
			{
				// The open forms are copied to a list first, and only forms owned by this thread
				// are taken.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
				{
					seen.Add(f.Text);
					// BeginInvoke runs onForm and Close after the tick handler returns, so onForm
					// still sees the form open.
					f.BeginInvoke((Action)(() => { onForm?.Invoke(f); f.Close(); }));
				}
			};
			t.Start();
			call();
		}
		return seen;
	}

	// Fails instead of blocking where a call would show a message box.
	static void NoBox(Action a) => Assert.Empty(Modal(a));

	[Fact]
	public void InitService_ReadsConfig_ReachesServer_VersionDB()
	{
		Assert.True(ServiceManaged.InitService());
		Assert.Equal("1.0", ServiceManaged.VersionDB());
	}

	[Fact]
	public void InitService_WithoutConfig_SaysSoAndReturnsFalse()
	{
		bool ok = true;
		// The config is moved away so InitService finds none; the finally block moves it back
		// because every other test needs it.
		File.Move(StandInServer.Config, StandInServer.Config + ".away");
		try { Assert.Equal(new[] { "Error" }, Modal(() => ok = ServiceManaged.InitService())); }
		finally { File.Move(StandInServer.Config + ".away", StandInServer.Config); }
		Assert.False(ok);
	}

	[Fact]
	public void ServerDown_CredentialAndVersionDB_GiveErrorText()
	{
		// With the host down, VersionDB must give error text, neither empty nor the version, and
		// Credential a non-empty answer, both without a box; after Start it works again.
		srv.Host.Abort();
		try { NoBox(() => { Assert.DoesNotContain(ServiceManaged.VersionDB(), new[] { "", "1.0" }); Assert.NotEmpty(ServiceManaged.Credential("anna", "pw")); }); }
		finally { srv.Start(); }
		Assert.Equal("1.0", ServiceManaged.VersionDB());
	}

	[Fact]
	public void Credential_RightPasswordGivesID_WrongGivesNone()
	{
		NoBox(() =>
		{
			ServiceManaged.ExecuteNonQuery("INSERT INTO [users] ([IDUser], [UserName], [Password]) VALUES (7, 'anna', 'pw7');");
			// The stored user ID comes back as text for the right password; a wrong one gives an
			// empty string.
			Assert.Equal("7", ServiceManaged.Credential("anna", "pw7"));
			Assert.Equal("", ServiceManaged.Credential("anna", "pw8"));
		});
	}

	[Fact]
	public void Credential_PasswordNotSentInClear()
	{
		srv.Host.Abort();
		// A raw listener takes the service's port to capture the bytes Credential sends; the
		// two-second receive timeout ends CopyTo with an IOException.
		var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, StandInServer.Port);
		listener.Start();
		try
		{
			var wire = System.Threading.Tasks.Task.Run(() =>
			{
				var seen = new MemoryStream();
				using (var c = listener.AcceptTcpClient())
				{
					c.ReceiveTimeout = 2000;
					try { c.GetStream().CopyTo(seen); } catch (IOException) { }
				}
				return System.Text.Encoding.UTF8.GetString(seen.ToArray());
			});
			NoBox(() => ServiceManaged.Credential("anna", "pw-on-the-wire"));
			Assert.DoesNotContain("pw-on-the-wire", wire.Result);
		}
		finally { listener.Stop(); srv.Start(); }
	}

	[Fact]
	public void ExecuteNonQuery_InsertedRow_ReadBackByGetTableData()
	{
		NoBox(() =>
		{
			ServiceManaged.ExecuteNonQuery("INSERT INTO [users] ([IDUser], [UserName], [Password]) VALUES (21, 'bea', 'x');");
			var dt = ServiceManaged.GetTableData("SELECT [IDUser], [UserName] FROM [users] WHERE [IDUser] = 21;");
			Assert.Equal("bea", Assert.Single(dt.Rows.Cast<System.Data.DataRow>())["UserName"]);
		});
	}

	[Fact]
	public void GetUserLocation_ListsLocations_NoneGivesZero()
	{
		NoBox(() =>
		{
			ServiceManaged.ExecuteNonQuery("INSERT INTO [userlocation] ([IDUser], [IDLocation]) VALUES (5, 3), (5, 1);");
			// Rows inserted as 3 then 1 read back as "1, 3"; a user with no rows gives "0".
			Assert.Equal("1, 3", ServiceManaged.GetUserLocation("5"));
			Assert.Equal("0", ServiceManaged.GetUserLocation("6"));
		});
	}

	[Fact]
	public void CopyMappaDBBackupDBStat_WriteServedBytes_MissingMapWritesNothing()
	{
		NoBox(() =>
		{
			File.WriteAllBytes(Path.Combine(srv.Data, "maps", "sala.map"), new byte[] { 1, 2, 3 });
			ServiceManaged.CopyMappa("sala.map", local + "m");
			// A map the server lacks leaves no local file, while the backup and statistics copies
			// must match the server's files byte for byte.
			ServiceManaged.CopyMappa("none.map", local + "n");
			ServiceManaged.CopyDBBackup(local + "b");
			ServiceManaged.CopyDBStat(local + "s");
			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(local + "m"));
			Assert.False(File.Exists(local + "n"));
			Assert.Equal(File.ReadAllBytes(Path.Combine(srv.Data, "draletia.db")), File.ReadAllBytes(local + "b"));
			Assert.Equal(File.ReadAllBytes(Path.Combine(srv.Data, "stat.db")), File.ReadAllBytes(local + "s"));
		});
	}

	[Fact]
	public void UploadFileAttach_SendsExisting_SkipsMissing_DeleteRemoves()
	{
		NoBox(() =>
		{
			string attach = Path.Combine(srv.Data, "attach");
			File.WriteAllText(local + "a.txt", "allegato");
			ServiceManaged.UpdloadFileAttach(local, "a.txt");
			ServiceManaged.UpdloadFileAttach(local, "missing.txt");
			Assert.Equal("allegato", File.ReadAllText(Path.Combine(attach, "a.txt")));
			Assert.False(File.Exists(Path.Combine(attach, "missing.txt")));
			ServiceManaged.DeleteFileAttach("a.txt");
			Assert.False(File.Exists(Path.Combine(attach, "a.txt")));
		});
	}

	[Fact]
	public void LicenseCalls_MeetRefusal()
	{
		NoBox(() =>
		{
			Assert.Equal("*Nessuna licenza disponibile per questo computer...", ServiceManaged.GetLicenseKey("1", "SN1", "PC1", "anna"));
			Assert.True(ServiceManaged.PutLicenseKey("1", "SN1", "KEY-1", "PC1", "anna"));
			Assert.Equal("*Nessuna licenza attivata per questo computer...", ServiceManaged.CheckLicenseKey("1", "SN1", "PC1", "anna"));
		});
	}

	[Fact]
	public void ExecuteBackup_SavesFiles_ViewBackup_ListsThem()
	{
		// One form captioned "Backup" appears; its only button is clicked before it closes, and
		// each target folder then holds exactly one file.
		Assert.Equal(new[] { "Backup" }, Modal(() => ServiceManaged.ExecuteBackup(local + "bak", local + "stat", "1", "1", false),
			f => f.Controls.OfType<Button>().Single().PerformClick()));
		string bak = Assert.Single(Directory.GetFiles(local + "bak"));
		Assert.Equal(File.ReadAllBytes(Path.Combine(srv.Data, "draletia.db")), File.ReadAllBytes(bak));
		Assert.Equal(File.ReadAllBytes(Path.Combine(srv.Data, "stat.db")), File.ReadAllBytes(Assert.Single(Directory.GetFiles(local + "stat"))));
		var listed = new List<string>();
		// The list box items are copied before the form closes and must name only the file just
		// backed up.
		Modal(() => ServiceManaged.ViewBackup(local + "bak"), f => listed.AddRange(f.Controls.OfType<ListBox>().Single().Items.Cast<string>()));
		Assert.Equal(new[] { Path.GetFileName(bak) }, listed);
	}
}
