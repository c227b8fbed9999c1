/*
 * Carries one comment row as eight settable properties. The full constructor copies each argument
 * into the property of the same name without checks, and the empty constructor leaves strings null
 * and numbers zero.
 */
namespace Model
{
    /// <summary>
    /// 实体类:comments
    /// </summary>
    public class comments
    {
        public comments()
        {
        }

        public comments(int Id, int commentType, int commentAId, string commentIP, string commentFrom, string commentText, string commentTime, int commentShow)
        {
            this.Id = Id;
            this.commentType = commentType;
            this.commentAId = commentAId;
            this.commentIP = commentIP;
            this.commentFrom = commentFrom;
            this.commentText = commentText;
            this.commentTime = commentTime;
            this.commentShow = commentShow;
        }

        public int Id { get; set; }
        public int commentType { get; set; }
        public int commentAId { get; set; }
        public string commentIP { get; set; }
        public string commentFrom { get; set; }
        public string commentText { get; set; }
        /// <summary>
        /// commentTime is kept as a string, so its format is whatever the caller stores, and
        /// nothing here parses it.
        /// </summary>
        public string commentTime { get; set; }
        public int commentShow { get; set; }
    }
}
