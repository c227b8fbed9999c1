/*
 * Carries one category row as seven settable properties. The full constructor copies each argument
 * into the property of the same name and checks none of them.
 */
namespace Model
{
    /// <summary>
    /// 实体类:articleCategory
    /// </summary>
    public class articleCategory
    {
        public articleCategory()
        {
        }

        /// <summary>
        /// Program's call maps "News" to categoryTitle and categoryName, and "news" to
        /// categoryEname and categoryKeyowrds. It puts an empty string in BZ and "Site news" in
        /// categoryDesption.
        /// </summary>
        public articleCategory(int Id, string categoryTitle, string categoryName, string categoryEname, string BZ, string categoryKeyowrds, string categoryDesption)
        {
            this.Id = Id;
            this.categoryTitle = categoryTitle;
            this.categoryName = categoryName;
            this.categoryEname = categoryEname;
            this.BZ = BZ;
            this.categoryKeyowrds = categoryKeyowrds;
            this.categoryDesption = categoryDesption;
        }

        public int Id { get; set; }
        public string categoryTitle { get; set; }
        public string categoryName { get; set; }
        public string categoryEname { get; set; }
        public string BZ { get; set; }
        public string categoryKeyowrds { get; set; }
        public string categoryDesption { get; set; }
    }
}
