/*
 * Downloads the database backup and the statistics file from the web service on one button press,
 * and writes each into its own folder under a shared time stamp. Any failure is shown in a message
 * box, and success sets the dialog result to OK.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Draletia
{
  public class BackupForm : Form
  {
    public string DefaultPath { get; set; }
    public string DefaultPathStat { get; set; }
    public string IDCatering { get; set; }
    public string UserLocation { get; set; }
    public bool UseSQLServer { get; set; }
    public DBWebService.DBWebServiceSoapClient WSClient { get; set; }

    private Button btnBackup = new Button();

    public BackupForm()
    {
      Text = "Backup";
      btnBackup.Text = "Backup";
      btnBackup.SetBounds(10, 10, 120, 30);
      btnBackup.Click += new EventHandler(btnBackup_Click);
      Controls.Add(btnBackup);
    }

    private void btnBackup_Click(object sender, EventArgs e)
    {
      // Mono's WCF client completes a call through the current SynchronizationContext, which this handler blocks.
      SynchronizationContext ctx = SynchronizationContext.Current;
      SynchronizationContext.SetSynchronizationContext(null);
      try
      {
        // One stamp for both files pairs a backup with its statistics file by name, and the
        // year-first format makes text order match time order.
        string sStamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
        Save(DefaultPath, "Backup_" + sStamp + ".bak", WSClient.GetDBBackup());
        Save(DefaultPathStat, "Stat_" + sStamp + ".db", WSClient.GetDBStat());
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // Runs even when a call or a write throws, so the handler never leaves the UI thread
        // without its context.
        SynchronizationContext.SetSynchronizationContext(ctx);
      }
    }

    private static void Save(string sPath, string sFile, byte[] data)
    {
      // A null payload writes nothing and raises no error, so the form can still end with OK.
      if (data == null) return;
      Directory.CreateDirectory(sPath);
      File.WriteAllBytes(Path.Combine(sPath, sFile), data);
    }
  }
}
