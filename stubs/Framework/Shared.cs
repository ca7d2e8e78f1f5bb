// Stand-in for the suite's Shared library apart from Tools: the custom-module manager (CWEIManager), the suite's
// enumerations (Enumerators, NucleusEnumerators) and the Shared.DynamicGateWay namespace.
namespace Shared
{
    public class CWEIManager
    {
        public CWEIManager(ref Tools roTools) { }

        /// <summary>No custom modules exist here, so there is nothing to load and the result is success (1).</summary>
        public int Initialise(string sModuleName, string sFormName, ref object oForm, ref string sErr) { return 1; }
    }

    public class Enumerators
    {
        public class Mail
        {
            public enum ExternalMailList { FMS, MeltaVo_BlogPostAcceptedRejected, Nucleus_Nucleus_MeltaVo, SendExternalEMail }
            public enum ModuleReferences { BLOG = 24 }
        }

        public class DisplayMessage
        {
            public enum MessageDisplay { BLOG }
        }

        public enum SortBy { Category = 0, DateTime = 1, Rating = 2, Followers = 3, Comments = 4 }
        public enum ModuleNames { MeltaVo }
    }

    public class NucleusEnumerators
    {
        public enum Nucleus_Blog_Operations
        {
            BLOG_HOME = 0, BLOG_DASHBOARD = 1, BLOG_DASHBOARD_PUBLIC_POSTS = 2, BLOG_DASHBOARD_POSTS_TO_USER = 3,
            BLOG_DASHBOARD_USER_POST = 4, BLOG_DASHBOARD_MY_INVITATIONS = 5, BLOG_MODERATOR = 6, BLOG_MODERATOR_MANAGE_POST = 7,
            BLOG_MODERATOR_MANAGE_PUBLIC_POST = 8, BLOG_MODERATOR_MANAGE_GROUP_POST = 9, BLOG_MANAGE_DG = 10,
            BLOG_HANDLE_REQUESTS = 11, BLOG_MEMBERSHIP_REQUESTS = 12, BLOG_DELETION_REQUESTS = 13
        }

        public enum Nucleus_Objects
        {
            NUCLEUS_BLOG_MANAGER, MeltaVo_Moderator, BLOGGER, WEBFOLDER, BlogModule, BlogEntry, Configuration, Record,
            Nucleus_Nucleus_MeltaVo, Blog_Details
        }

        public enum ReturnCode_Nucleus { n_SUCCESS, n_ERROR }
        public enum BlogEntryObjectTypes { Criteria }

        public class Document
        {
            public enum DocumentType { Blog }
        }
    }
}

namespace Shared.DynamicGateWay
{
    /// <summary>Placeholder: the module imports this namespace but uses nothing from it.</summary>
    public static class Placeholder { }
}
