/*
 * Carries one link row: an int Id plus the linkTitle and linkUrl strings, filled either by the
 * three-argument constructor or by setting the properties.
 */
namespace Model
{
    /// <summary>
    /// 实体类:flink
    /// </summary>
    public class flink
    {
        public flink()
        {
        }

        public flink(int Id, string linkTitle, string linkUrl)
        {
            this.Id = Id;
            this.linkTitle = linkTitle;
            this.linkUrl = linkUrl;
        }

        public int Id { get; set; }
        public string linkTitle { get; set; }
        public string linkUrl { get; set; }
    }
}
