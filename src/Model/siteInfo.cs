/*
 * Carries one site-settings row as seven settable properties, an int Id and six strings. The full
 * constructor copies its arguments into the properties of the same name in declaration order,
 * without checks.
 */
namespace Model
{
    /// <summary>
    /// 实体类:siteInfo
    /// </summary>
    public class siteInfo
    {
        public siteInfo()
        {
        }

        /// <summary>
        /// All six text arguments are strings, so swapping two of them still compiles, and each
        /// value is then stored in the wrong property.
        /// </summary>
        public siteInfo(int Id, string siteName, string siteTitle, string siteUrl, string siteKeywords, string siteDesption, string siteCopyRight)
        {
            this.Id = Id;
            this.siteName = siteName;
            this.siteTitle = siteTitle;
            this.siteUrl = siteUrl;
            this.siteKeywords = siteKeywords;
            this.siteDesption = siteDesption;
            this.siteCopyRight = siteCopyRight;
        }

        public int Id { get; set; }
        public string siteName { get; set; }
        public string siteTitle { get; set; }
        public string siteUrl { get; set; }
        public string siteKeywords { get; set; }
        public string siteDesption { get; set; }
        public string siteCopyRight { get; set; }
    }
}
