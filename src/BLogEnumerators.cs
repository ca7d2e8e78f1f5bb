namespace MeltaVo
{
    /// <summary>
    /// Code values of the blog tables. The numbers are the ones the module's literal SQL writes
    /// into the same columns.
    /// </summary>
    public class BLogEnumerators
    {
        /// <summary>
        /// Dashboard sub-tabs, in the order of the DisplayPostsInDashboard arguments 0 to 3.
        /// </summary>
        public enum DashBoardItems
        {
            DASHBOARD_PUBLIC_POSTS = 0,
            DASHBOARD_POSTS_TO_USER = 1,
            DASHBOARD_USER_POST = 2,
            DASHBOARD_USER_INVITATIONS = 3
        }

        /// <summary>
        /// BLOG_REQUEST_DETAILS.OBJECT_TYPE: what OBJECT_ID points at.
        /// </summary>
        public enum RequestObjects
        {
            POST = 0,
            BLOG = 1
        }

        /// <summary>
        /// BLOG_REQUEST_DETAILS.REQUEST_STATUS (1 accepted, 2 rejected and 3 closed are written as literals).
        /// </summary>
        public enum RequestStatus
        {
            Open = 0
        }

        /// <summary>
        /// BLOG_REQUEST_DETAILS.REQUEST_TYPE (0, a post subscription, is written as a literal).
        /// </summary>
        public enum RequestOperations
        {
            Membership_Or_Follow_Requests = 1,
            Post_Deletion_Requests = 2
        }

        /// <summary>
        /// BLOG_POST_DETAILS.POST_TYPE: 0 public, 1 sent to chosen users.
        /// </summary>
        public enum PostType
        {
            NORMAL = 0,
            POST_TO_USER = 1
        }

        /// <summary>
        /// BLOG_POST_DETAILS.POST_STATUS: 1 approved by the moderator.
        /// </summary>
        public enum PostStatus
        {
            ACTIVE = 1
        }

        /// <summary>
        /// BLOG_POST_RECEIPIENTS.POST_RCVD_STATUS: 0 an unanswered invitation, 1 accepted.
        /// </summary>
        public enum PostReceivingStatus
        {
            SUSPENDED = 0,
            ACTIVE = 1
        }

        /// <summary>
        /// BLOG_POST_RECEIPIENTS.USER_TYPE: 1 a hand-picked user (0 is a group member).
        /// </summary>
        public enum UserType
        {
            Individual = 1
        }
    }
}
