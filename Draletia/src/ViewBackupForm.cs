/*
 * On load, fills a list with the names of the .bak files found in DefaultPath, sorted by name.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Draletia
{
  public class ViewBackupForm : Form
  {
    public string DefaultPath { get; set; }
    public DBWebService.DBWebServiceSoapClient WSClient { get; set; }

    private ListBox lstBackup = new ListBox();

    public ViewBackupForm()
    {
      Text = "Backup list";
      lstBackup.Dock = DockStyle.Fill;
      Controls.Add(lstBackup);
      Load += new EventHandler(ViewBackupForm_Load);
    }

    private void ViewBackupForm_Load(object sender, EventArgs e)
    {
      // A missing or unset folder leaves the list empty instead of throwing.
      if (Directory.Exists(DefaultPath))
      {
        string[] aFiles = Directory.GetFiles(DefaultPath, "*.bak");
        Array.Sort(aFiles);
        foreach (string sFile in aFiles)
        {
          lstBackup.Items.Add(Path.GetFileName(sFile));
        }
      }
    }
  }
}
