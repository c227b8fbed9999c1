/*
 * Carries one article row as thirteen settable properties and has no logic of its own. The empty
 * constructor leaves strings null and numbers zero. The other constructor copies each argument
 * into the property of the same name.
 */
namespace Model
{
    /// <summary>
    /// 实体类:article
    /// </summary>
    public class article
    {
        public article()
        {
        }

        /// <summary>
        /// Arguments are positional, so their order matters. Program passes 0 for Id, then the
        /// title, the category id, an empty thumbnail, author 1, a timestamp, "editor", an empty
        /// summary and the text, and finally 1, 0, 1 and 0 for isShow, isTop, states and Hits.
        /// </summary>
        public article(int Id, string articleTitle, int articleCategoryId, string articleThumbnails, int articleAuthorId, string createTime, string articleFrom, string articleSummary, string articleText, int isShow, int isTop, int states, int Hits)
        {
            this.Id = Id;
            this.articleTitle = articleTitle;
            this.articleCategoryId = articleCategoryId;
            this.articleThumbnails = articleThumbnails;
            this.articleAuthorId = articleAuthorId;
            this.createTime = createTime;
            this.articleFrom = articleFrom;
            this.articleSummary = articleSummary;
            this.articleText = articleText;
            this.isShow = isShow;
            this.isTop = isTop;
            this.states = states;
            this.Hits = Hits;
        }

        public int Id { get; set; }
        public string articleTitle { get; set; }
        public int articleCategoryId { get; set; }
        public string articleThumbnails { get; set; }
        public int articleAuthorId { get; set; }
        public string createTime { get; set; }
        public string articleFrom { get; set; }
        public string articleSummary { get; set; }
        public string articleText { get; set; }
        public int isShow { get; set; }
        public int isTop { get; set; }
        public int states { get; set; }
        public int Hits { get; set; }
    }
}
