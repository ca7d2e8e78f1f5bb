namespace MeltaVo
{
    /// <summary>
    /// Blog helper created by the main form for each tab activation; it keeps the shared Tools.
    /// </summary>
    public class BlogTools
    {
        private Shared.Tools oTools = null;

        public BlogTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }
    }
}
