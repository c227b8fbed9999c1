/*
 * Exercises article-category data access against a fresh database from DbTest. Two categories are
 * inserted, then read back by id and by name, renamed, listed and deleted, with affected-row
 * counts checked along the way.
 */
using System.Linq;
using IService;
using Model;
using Xunit;

namespace accessService.Tests
{
    public class ArticleCategoryTests : DbTest
    {
        private readonly IarticleCategory categories = new articleCategoryDAL();

        [Fact]
        public void Categories_are_added_found_by_id_and_name_updated_listed_and_deleted()
        {
            Assert.Equal(1, categories.Insert(new articleCategory(0, "News title", "News", "news", "note", "town,news", "Town news")));
            categories.Insert(new articleCategory(0, "Sport title", "Sport", "sport", "", "", ""));

            articleCategory news = categories.getById(1);
            Assert.Equal(new[] { "News title", "News", "news", "note", "town,news", "Town news" },
                new[] { news.categoryTitle, news.categoryName, news.categoryEname, news.BZ, news.categoryKeyowrds, news.categoryDesption });
            // The name is matched against categoryEname ("sport"); an unknown or null name yields
            // a category with Id 0, not null.
            Assert.Equal(2, categories.getByName("sport").Id);
            Assert.Equal(0, categories.getByName("weather").Id);
            Assert.Equal(0, categories.getByName(null).Id);

            news.categoryName = "Local news";
            Assert.Equal(1, categories.update(news));
            // Still found by "news" after the rename, because renaming categoryName leaves the
            // lookup key alone.
            Assert.Equal("Local news", categories.getByName("news").categoryName);

            // getAll lists the newest id first.
            Assert.Equal(new[] { 2, 1 }, categories.getAll().Select(c => c.Id));
            Assert.Equal(1, categories.del(2));
            Assert.Equal(new[] { 1 }, categories.getAll().Select(c => c.Id));
        }
    }
}
