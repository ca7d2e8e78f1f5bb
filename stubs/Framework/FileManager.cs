// Stand-in for the suite's file manager (FileManager): copies a file of the store (setting "FileStore", FILE_INDEX)
// to a local path, e.g. the user-picture cache.
using System;
using System.IO;
using Stubs.Framework;

namespace FileManager
{
    public class FileManager
    {
        private readonly Shared.Tools oTools;

        public FileManager(ref Shared.Tools roTools) { oTools = roTools; }

        /// <summary>Copies stored file iFileId to sTargetPath (its folder is created); 1, or -1 with sErr.</summary>
        public int Copy(int iFileId, string sTargetPath, ref string sErr)
        {
            try
            {
                string sSource = FileStore.PathOf(oTools, iFileId);
                if (!File.Exists(sSource)) { sErr = "File " + iFileId + " is not in the file store."; return -1; }
                string sDir = Path.GetDirectoryName(sTargetPath);
                if (!string.IsNullOrEmpty(sDir)) Directory.CreateDirectory(sDir);
                File.Copy(sSource, sTargetPath, true);
                return 1;
            }
            catch (Exception ex) { sErr = ex.Message; return -1; }
        }
    }
}
