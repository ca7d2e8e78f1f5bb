// Stand-in for the suite's document store (Document): documents are DOC_INFO rows over FILE_INDEX files (setting
// "FileStore"); Get_Documents lets the user pick some, View and Copy work on one.
using System;
using System.Data;
using Stubs.Framework;

namespace Document
{
    public class DocumentTools
    {
        private readonly Shared.Tools oTools;

        public DocumentTools(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>
        /// Picker over DOC_INFO; the chosen rows (IDOC_ID, ORIGINAL_F_NAME, FILE_ID) are appended to oDs.Tables[0].
        /// 1 on OK, 0 when cancelled, -1 with sErr on failure.
        /// </summary>
        public int Get_Documents(ref DataSet oDs, bool bMultiSelect, bool bOther, ref string sErr)
        {
            DataTable dt = Db.Query(oTools, "SELECT IDOC_ID,ORIGINAL_F_NAME,FILE_ID FROM DOC_INFO ORDER BY ORIGINAL_F_NAME", ref sErr);
            if (dt == null) return -1;
            using (CheckedPicker dlg = new CheckedPicker("Select documents", dt, dr => dr["ORIGINAL_F_NAME"].ToString(), dr => false))
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return 0;
                DataTable dtChosen = dt.Clone();
                foreach (DataRow dr in dlg.CheckedRows()) dtChosen.ImportRow(dr);
                oDs = oDs ?? new DataSet();
                if (oDs.Tables.Count == 0) oDs.Tables.Add(dtChosen);
                else oDs.Tables[0].Merge(dtChosen, false, MissingSchemaAction.Add);
            }
            return 1;
        }

        public int View(int iDocId, ref string sMsg)
        {
            try { FileStore.View(oTools, FileOf(iDocId)); return 1; }
            catch (Exception ex) { sMsg = ex.Message; return -1; }
        }

        /// <summary>Asks where to and copies the document's file there; 1 also when the user cancels.</summary>
        public int Copy(int iDocId, ref string sMsg)
        {
            try { FileStore.SaveAs(oTools, FileOf(iDocId)); return 1; }
            catch (Exception ex) { sMsg = ex.Message; return -1; }
        }

        private int FileOf(int iDocId)
        {
            string sErr = string.Empty;
            DataTable dt = Db.Query(oTools, "SELECT FILE_ID FROM DOC_INFO WHERE IDOC_ID=@p0", ref sErr, iDocId);
            if (dt == null) throw new InvalidOperationException(sErr);
            if (dt.Rows.Count == 0) throw new InvalidOperationException("No document " + iDocId + ".");
            return Convert.ToInt32(dt.Rows[0]["FILE_ID"]);
        }
    }
}
