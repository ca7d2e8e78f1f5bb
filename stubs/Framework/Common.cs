// Helpers shared by the stand-ins in stubs/Framework (no suite counterpart): parameterised queries through
// Shared.Tools, the file store (setting "FileStore" plus FILE_INDEX rows) and the small checked-list picker dialog.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("MeltaVo.Tests")]

namespace Stubs.Framework
{
    internal static class Db
    {
        /// <summary>The rows of one SELECT with @p0.. bound to values, or null with sErr set.</summary>
        internal static DataTable Query(Shared.Tools oTools, string sSQL, ref string sErr, params object[] oValues)
        {
            DataTable dt = new DataTable();
            return oTools.GetDataParams(sSQL, oValues, ref dt, ref sErr) == 1 ? dt : null;
        }

        internal static bool Execute(Shared.Tools oTools, string sSQL, ref string sErr, params object[] oValues)
        {
            return oTools.ExecuteParams(sSQL, oValues, ref sErr) == 1;
        }
    }

    internal static class FileStore
    {
        /// <summary>Where the content of a FILE_INDEX row lives: the file named by its FILE_ID in the store folder.</summary>
        internal static string PathOf(Shared.Tools oTools, int iFileId)
        {
            string sStore = oTools.Setting("FileStore");
            if (string.IsNullOrEmpty(sStore)) throw new InvalidOperationException("The setting FileStore is not set.");
            return Path.Combine(sStore, iFileId.ToString());
        }

        /// <summary>ORIGINAL_F_NAME of a stored file; throws when there is no such row or its content is missing.</summary>
        internal static string NameOf(Shared.Tools oTools, int iFileId)
        {
            string sErr = string.Empty;
            DataTable dt = Db.Query(oTools, "SELECT ORIGINAL_F_NAME FROM FILE_INDEX WHERE FILE_ID=@p0", ref sErr, iFileId);
            if (dt == null) throw new InvalidOperationException(sErr);
            if (dt.Rows.Count == 0 || !File.Exists(PathOf(oTools, iFileId)))
                throw new FileNotFoundException("File " + iFileId + " is not in the file store.");
            return dt.Rows[0]["ORIGINAL_F_NAME"].ToString();
        }

        /// <summary>Opens a temporary copy of a stored file with the desktop's opener.</summary>
        internal static void View(Shared.Tools oTools, int iFileId)
        {
            string sName = NameOf(oTools, iFileId);
            string sDir = Path.Combine(Path.GetTempPath(), "meltavo-view", Path.GetRandomFileName());
            Directory.CreateDirectory(sDir);
            string sCopy = Path.Combine(sDir, Path.GetFileName(sName.Replace('\\', '/')));
            File.Copy(PathOf(oTools, iFileId), sCopy);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + sCopy + "\"") { UseShellExecute = false });
            else
                Process.Start(new ProcessStartInfo(sCopy) { UseShellExecute = true });
        }

        /// <summary>Asks where to save a stored file and copies it there; the chosen path, or null when cancelled.</summary>
        internal static string SaveAs(Shared.Tools oTools, int iFileId)
        {
            string sName = NameOf(oTools, iFileId);
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = Path.GetFileName(sName.Replace('\\', '/'));
                if (dlg.ShowDialog() != DialogResult.OK) return null;
                File.Copy(PathOf(oTools, iFileId), dlg.FileName, true);
                return dlg.FileName;
            }
        }
    }

    /// <summary>A checked list over the rows of a table; OK returns the checked rows.</summary>
    internal class CheckedPicker : Form
    {
        private readonly CheckedListBox clbItems = new CheckedListBox();
        private readonly List<DataRow> oRows = new List<DataRow>();

        internal CheckedPicker(string sTitle, DataTable dtRows, Func<DataRow, string> fnText, Func<DataRow, bool> fnChecked)
        {
            Text = sTitle;
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            clbItems.CheckOnClick = true;
            clbItems.IntegralHeight = false;
            clbItems.Dock = DockStyle.Fill;
            foreach (DataRow dr in dtRows.Rows)
            {
                oRows.Add(dr);
                clbItems.Items.Add(fnText(dr), fnChecked(dr));
            }
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            Controls.Add(clbItems);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        internal List<DataRow> CheckedRows()
        {
            List<DataRow> oChecked = new List<DataRow>();
            foreach (int i in clbItems.CheckedIndices) oChecked.Add(oRows[i]);
            return oChecked;
        }
    }
}
