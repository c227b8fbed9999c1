/*
 * Tests comment data access on a fresh database. getAll takes a zero-based page, a size, an
 * article id and an approval flag, where 0 means no filter and 1 means approved only.
 */
using System.Linq;
using IService;
using Model;
using Xunit;

namespace accessService.Tests
{
    public class CommentsTests : DbTest
    {
        private readonly Icomments comments = new commentsDAL();

        /// <summary>
        /// Adds a type-1 comment from a fixed IP, author and time; its text names the article.
        /// </summary>
        private void Add(int articleId, int show)
        {
            comments.insert(new comments(0, 1, articleId, "127.0.0.1", "guest", "on " + articleId, "2026-12-10 08:30:00", show));
        }

        [Fact]
        public void Comments_are_added_found_approved_listed_updated_and_deleted()
        {
            Add(1, 1);
            Add(2, 0);
            Add(1, 0);

            comments c = comments.getById(1);
            Assert.Equal(new object[] { 1, 1, "127.0.0.1", "guest", "on 1", "2026-12-10 08:30:00", 1 },
                new object[] { c.commentType, c.commentAId, c.commentIP, c.commentFrom, c.commentText, c.commentTime, c.commentShow });
            c.commentText = "edited";
            Assert.Equal(1, comments.update(c));
            Assert.Equal("edited", comments.getById(1).commentText);
            Assert.Equal(0, comments.getById(99).Id);

            Assert.Equal(new[] { 3, 2, 1 }, comments.getAll(0, 10, 0, 0).Select(o => o.Id));
            Assert.Equal(new[] { 1 }, comments.getAll(0, 10, 1, 1).Select(o => o.Id));
            // commentSH approves the comment: comment 3 then appears among article 1's approved
            // comments.
            Assert.Equal(1, comments.commentSH(3));
            Assert.Equal(new[] { 3, 1 }, comments.getAll(0, 10, 1, 1).Select(o => o.Id));
            Assert.Equal(new[] { 3, 1 }, comments.getAll(0, 10, 0, 1).Select(o => o.Id));
            Assert.Equal(new[] { 1 }, comments.getAll(1, 2, 0, 0).Select(o => o.Id));

            // getCount counts every comment, approved or not.
            Assert.Equal(3, comments.getCount());
            Assert.Equal(1, comments.del(2));
            Assert.Equal(2, comments.getCount());
        }

        [Fact]
        public void Later_pages_keep_the_article_and_approval_filters()
        {
            Add(1, 1);
            Add(2, 1);
            Add(1, 0);
            Add(1, 1);
            Add(1, 1);
            Add(2, 1);

            // Article 1's approved comments are 5,4,1, so page 1 of size 2 is [1]. All approved
            // comments are 6,5,4,2,1, giving 4,2. Article 1 regardless of approval is 5,4,3,1,
            // giving 3,1.
            Assert.Equal(new[] { 1 }, comments.getAll(1, 2, 1, 1).Select(o => o.Id));
            Assert.Equal(new[] { 4, 2 }, comments.getAll(1, 2, 0, 1).Select(o => o.Id));
            Assert.Equal(new[] { 3, 1 }, comments.getAll(1, 2, 1, 0).Select(o => o.Id));
        }
    }
}
