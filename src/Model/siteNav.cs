/*
 * Carries one navigation row: an int Id, the navText and navUrl strings and an int navSequence.
 * They are set positionally by the constructor or through the properties.
 */
namespace Model
{
    /// <summary>
    /// 实体类:siteNav
    /// </summary>
    public class siteNav
    {
        public siteNav()
        {
        }

        public siteNav(int Id, string navText, string navUrl, int navSequence)
        {
            this.Id = Id;
            this.navText = navText;
            this.navUrl = navUrl;
            this.navSequence = navSequence;
        }

        public int Id { get; set; }
        public string navText { get; set; }
        public string navUrl { get; set; }
        public int navSequence { get; set; }
    }
}
