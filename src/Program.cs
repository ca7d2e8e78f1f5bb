using System;
using System.Configuration;
using System.Windows.Forms;

namespace MeltaVo
{
    /// <summary>
    /// The start: reads the settings, makes the one Tools and runs the main window, or the screen named by the
    /// first argument. The suite's sign-in is not rebuilt; the login name comes from the settings.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Folders named in the settings may be relative to the program's own folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Tools oTools = new Shared.Tools(ConfigurationManager.AppSettings);
            Form oForm;
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "frmBlogDiscussionGroupList": oForm = new frmBlogDiscussionGroupList(ref oTools); break;
                case "frmBlogRatingCriteriaList": oForm = new frmBlogRatingCriteriaList(ref oTools); break;
                case "frmBlogRatigCriteriaGroupList": oForm = new frmBlogRatigCriteriaGroupList(ref oTools); break;
                case "frmBLOGFunctionalSecurity": oForm = new frmBLOGFunctionalSecurity(ref oTools); break;
                case "frmSelectRatingCriteria": oForm = new frmSelectRatingCriteria(ref oTools, null); break;
                default: oForm = new frmBLOGMain(ref oTools); break;
            }
            Application.Run(oForm);
        }
    }
}
