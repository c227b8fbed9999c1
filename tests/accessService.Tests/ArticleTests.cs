/*
 * Checks article data access on a fresh database holding two categories: News (id 1, ename "news")
 * and Sport (id 2, ename "sport"). It covers admin paging and keyword search, front lists filtered
 * by category, approval and author, hot lists by date and by age in days, neighbouring and related
 * articles, and hit counts, each asserted by id. Paging takes a zero-based page index and a page
 * size, and a filter value of 0 turns that filter off.
 */
using System;
using System.Linq;
using IService;
using Model;
using Xunit;

namespace accessService.Tests
{
    public class ArticleTests : DbTest
    {
        private readonly Iarticle articles = new articleDAL();

        /// <summary>
        /// Lists that join categories return the category's ename in articleFrom, e.g. "news" for
        /// category 1.
        /// </summary>
        public ArticleTests()
        {
            IarticleCategory categories = new articleCategoryDAL();
            categories.Insert(new articleCategory(0, "News", "News", "news", "", "", ""));
            categories.Insert(new articleCategory(0, "Sport", "Sport", "sport", "", "", ""));
        }

        /// <summary>
        /// Fixes picture, source, summary, text, isTop 0 and states 1; only title, category,
        /// author, time, approval flag and hits vary.
        /// </summary>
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

            // A blank keyword (" ") filters nothing; results come newest id first.
            Assert.Equal(new[] { 3, 2, 1 }, articles.getAll(0, 10, " ").Select(a => a.Id));
            Assert.Equal(new[] { 3, 1 }, articles.getAll(0, 10, "Town").Select(a => a.Id));
            // Page 1 of size 1 over 3,2,1 is [2]; with "Town" the list is 3,1, so page 1 is [1].
            Assert.Equal(new[] { 2 }, articles.getAll(1, 1, "").Select(a => a.Id));
            Assert.Equal(new[] { 1 }, articles.getAll(1, 1, "Town").Select(a => a.Id));
            Assert.Equal(3, articles.getCount(null));
            Assert.Equal(2, articles.getCount("Town"));

            Assert.Equal(1, articles.del(2));
            Assert.Equal(new[] { 3, 1 }, articles.getAll(0, 10, "").Select(a => a.Id));
        }

        [Fact]
        public void Front_lists_filter_by_category_approval_and_author()
        {
            articles.insert(Article("a1", 1, 7, "", 1, 5));
            articles.insert(Article("a2", 1, 8, "", 0, 9));
            articles.insert(Article("a3", 2, 7, "", 1, 1));
            articles.insert(Article("a4", 1, 7, "", 1, 2));

            // Arguments are page, size, category, approval, author and order; approval 1 keeps
            // shown articles only, so category 1 shown gives a4, a1.
            Assert.Equal(new[] { 4, 3, 2, 1 }, articles.getTextList(0, 10, 0, 0, 0, "id").Select(a => a.Id));
            Assert.Equal(new[] { 4, 1 }, articles.getTextList(0, 10, 1, 1, 0, "id").Select(a => a.Id));
            Assert.Equal(new[] { "news", "news" }, articles.getTextList(0, 10, 1, 1, 0, "id").Select(a => a.articleFrom));
            Assert.Equal(new[] { 4, 3, 1 }, articles.getTextList(0, 10, 0, 0, 7, "id").Select(a => a.Id));
            // "hits" orders by hits descending: author 7's a1, a4, a3 have 5, 2, 1.
            Assert.Equal(new[] { 1, 4, 3 }, articles.getPicList(0, 10, 0, 0, 7, "hits").Select(a => a.Id));
            Assert.Equal(new[] { 5, 2, 1 }, articles.getPicList(0, 10, 0, 0, 7, "hits").Select(a => a.Hits));
            Assert.Equal(new[] { 2, 1, 4 }, articles.getPicList(0, 10, 1, 0, 0, "hits").Select(a => a.Id));

            Assert.Equal(4, articles.getqCount(0, 0, 0));
            Assert.Equal(2, articles.getqCount(1, 1, 0));
            // Author 8's only article a2 is hidden, so a count restricted to shown articles is 0.
            Assert.Equal(0, articles.getqCount(0, 1, 8));
            Assert.Equal(1, articles.getqCount(2, 0, 7));
        }

        [Fact]
        public void Front_lists_page_past_the_first_within_their_filters_and_order()
        {
            articles.insert(Article("a1", 1, 7, "", 1, 5));
            articles.insert(Article("a2", 1, 7, "", 0, 9));
            articles.insert(Article("a3", 2, 7, "", 1, 1));
            articles.insert(Article("a4", 1, 7, "", 1, 2));
            articles.insert(Article("a5", 1, 8, "", 1, 7));

            // Filters hold on later pages: category 1, shown, author 7 is a4, a1, so page 1 of
            // size 1 is [1]. All five by hits (9,7,5,2,1) put a1 and a4 on page 1 of size 2.
            Assert.Equal(new[] { 1 }, articles.getTextList(1, 1, 1, 1, 7, "id").Select(a => a.Id));
            Assert.Equal(new[] { 1, 4 }, articles.getTextList(1, 2, 0, 0, 0, "hits").Select(a => a.Id));
            Assert.Equal(new[] { 4 }, articles.getPicList(2, 1, 1, 1, 0, "hits").Select(a => a.Id));
            Assert.Equal(new[] { 1 }, articles.getPicList(1, 3, 0, 0, 7, "id").Select(a => a.Id));
        }

        [Fact]
        public void Hot_lists_by_date_in_both_formats_and_by_days_ago()
        {
            articles.insert(Article("dash", 1, 7, "2020-03-08 08:30:00", 1, 5));
            articles.insert(Article("slash", 1, 7, "2020/03/08 09:00:00", 1, 9));
            articles.insert(Article("other category", 2, 7, "2020-03-08 10:00:00", 1, 1));
            articles.insert(Article("day before", 1, 7, "2020-03-07 10:00:00", 1, 20));

            // Dash and slash dates on 2020-03-08 both match, ordered by hits 9, 5, 1. The third
            // argument limits the category and the first caps the count.
            Assert.Equal(new[] { 2, 1, 3 }, articles.getHotListByDate(10, "2020-03-08", 0).Select(a => a.Id));
            Assert.Equal(new[] { 2, 1 }, articles.getHotListByDate(10, "2020-03-08", 1).Select(a => a.Id));
            Assert.Equal(new[] { 2 }, articles.getHotListByDate(1, "2020-03-08", 0).Select(a => a.Id));

            articles.insert(Article("today", 1, 7, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, 50));
            articles.insert(Article("yesterday", 1, 7, DateTime.Today.AddDays(-1).ToString("yyyy/MM/dd 23:59:59"), 1, 3));
            articles.insert(Article("5 days ago", 2, 7, DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd 00:00:00"), 1, 4));
            articles.insert(Article("7 days ago", 1, 7, DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd 12:00:00"), 1, 90));

            // Age in days must lie strictly between the bounds. With 7 and 0, the 1- and 5-day-old
            // articles pass; today's and the 7-day-old one do not. The last argument is the
            // category.
            Assert.Equal(new[] { "5 days ago", "yesterday" }, articles.getHotListOnDays(10, 7, 0, 0).Select(a => a.articleTitle));
            Assert.Equal(new[] { "yesterday" }, articles.getHotListOnDays(10, 7, 0, 1).Select(a => a.articleTitle));
            Assert.Equal(new[] { "today", "yesterday" }, articles.getHotListOnDays(10, 2, -1, 1).Select(a => a.articleTitle));
        }

        [Fact]
        public void Article_page_lists_ids_neighbours_related_titles_and_counts_hits()
        {
            articles.insert(Article("apple pie", 1, 7, "", 1, 2));
            articles.insert(Article("banana bread", 1, 7, "", 1, 3));
            articles.insert(Article("cherry apple", 2, 7, "", 1, 0));
            articles.insert(Article("plain toast", 1, 8, "", 1, 0));
            articles.insert(Article("apple banana", 1, 7, "", 1, 0));

            // Entries that are not whole numbers (" x", "", "2.5") are dropped; the rest come
            // newest first.
            Assert.Equal(new[] { 3, 1 }, articles.getqList("1, x,3,,2.5").Select(a => a.Id));
            Assert.Equal("sport", articles.getqList("3")[0].articleFrom);

            // Within category 1 (ids 1, 2, 4, 5), type 1 gives the nearest lower id and type 2 the
            // nearest higher; no neighbour yields Id 0.
            Assert.Equal(2, articles.getMaxMin(4, 1, 1).Id);
            Assert.Equal(5, articles.getMaxMin(4, 1, 2).Id);
            Assert.Equal(0, articles.getMaxMin(1, 1, 1).Id);
            Assert.Equal(0, articles.getMaxMin(3, 2, 2).Id);

            // Titles matching any keyword in category 1, excluding article 5: apple pie and banana
            // bread. Cherry apple is in category 2.
            Assert.Equal(new[] { 2, 1 }, articles.getxList("apple", "banana", "cherry", 10, 1, 5).Select(a => a.Id));
            // With every keyword blank, only the category, the exclusion and the cap of 2 apply:
            // 4,2,1 is cut to 4,2.
            Assert.Equal(new[] { 4, 2 }, articles.getxList(null, " ", null, 2, 1, 5).Select(a => a.Id));
            Assert.Equal(new[] { 1 }, articles.getxList("apple", null, " ", 10, 1, 5).Select(a => a.Id));

            articles.updateHits(1);
            articles.updateHits(1);
            Assert.Equal(4, articles.getById(1).Hits);
            // Author 7's hits sum to 4+3+0+0 = 7 after the two increments; an author with no
            // articles gives 0.
            Assert.Equal(7, articles.getHitCount(7));
            Assert.Equal(0, articles.getHitCount(99));
        }
    }
}
