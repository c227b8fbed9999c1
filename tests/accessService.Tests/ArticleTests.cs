using System.Linq;
using IService;
using Model;
using Xunit;

namespace accessService.Tests
{
    public class ArticleTests : DbTest
    {
        private readonly Iarticle articles = new articleDAL();

        private static article Article(string title, int categoryId, int authorId, string createTime, int isShow, int hits)
        {
            return new article(0, title, categoryId, "pic.jpg", authorId, createTime, "from", "summary", "text of " + title, isShow, 0, 1, hits);
        }

        [Fact]
        public void Admin_adds_finds_pages_searches_updates_and_deletes_articles()
        {
            Assert.Equal(1, articles.insert(Article("Town hall opens", 1, 7, "2026-12-10 08:30:00", 1, 3)));
            articles.insert(Article("Market report", 1, 7, "2026-12-10 09:00:00", 0, 0));
            articles.insert(Article("Town fair", 2, 8, "2026-12-10 10:00:00", 1, 0));

            article first = articles.getById(1);
            Assert.Equal(new object[] { "Town hall opens", 1, "pic.jpg", 7, "2026-12-10 08:30:00", "from", "summary", "text of Town hall opens", 1, 0, 1, 3 },
                new object[] { first.articleTitle, first.articleCategoryId, first.articleThumbnails, first.articleAuthorId, first.createTime, first.articleFrom, first.articleSummary, first.articleText, first.isShow, first.isTop, first.states, first.Hits });
            Assert.Equal(0, articles.getById(99).Id);

            first.articleTitle = "Town hall reopens";
            Assert.Equal(1, articles.update(first));
            Assert.Equal("Town hall reopens", articles.getById(1).articleTitle);

            Assert.Equal(new[] { 3, 2, 1 }, articles.getAll(0, 10, " ").Select(a => a.Id));
            Assert.Equal(new[] { 3, 1 }, articles.getAll(0, 10, "Town").Select(a => a.Id));
            Assert.Equal(new[] { 2 }, articles.getAll(1, 1, "").Select(a => a.Id));
            Assert.Equal(new[] { 1 }, articles.getAll(1, 1, "Town").Select(a => a.Id));
            Assert.Equal(3, articles.getCount(null));
            Assert.Equal(2, articles.getCount("Town"));

            Assert.Equal(1, articles.del(2));
            Assert.Equal(new[] { 3, 1 }, articles.getAll(0, 10, "").Select(a => a.Id));
        }
    }
}
