/*
 * Carries one page row: an int Id and the PageName, PageUrl and PageContent strings. They are set
 * through the four-argument constructor in that order or through the properties.
 */
namespace Model
{
    /// <summary>
    /// 实体类:infoPage
    /// </summary>
    public class infoPage
    {
        public infoPage()
        {
        }

        public infoPage(int Id, string PageName, string PageUrl, string PageContent)
        {
            this.Id = Id;
            this.PageName = PageName;
            this.PageUrl = PageUrl;
            this.PageContent = PageContent;
        }

        public int Id { get; set; }
        public string PageName { get; set; }
        public string PageUrl { get; set; }
        public string PageContent { get; set; }
    }
}
