/*
 * Holds a target page name and an initial argument string as one pair.
 */
namespace AlraNex.Helpers
{
    public class PageContent
    {
        public string TargetPage { get; set; }
        public string InitArg { get; set; }
    }
}
