/*
 * Covers five small site tables (user types, navigation items, friend links, info pages and site
 * info), each on a fresh database. Rows are inserted, read back by id, updated with the
 * affected-row count checked, listed and deleted. Lists come newest id first, except navigation,
 * which follows its sequence value.
 */
using System.Linq;
using IService;
using Model;
using Xunit;

namespace accessService.Tests
{
    public class SiteTests : DbTest
    {
        [Fact]
        public void User_types_are_added_found_updated_listed_and_deleted()
        {
            IuserType types = new userTypeDAL();
            types.insert(new userType(0, "member"));
            types.insert(new userType(0, "editor"));

            Assert.Equal("member", types.getById(1).TypeName);
            // update finds the row by the Id passed in and reports one affected row.
            Assert.Equal(1, types.update(new userType(1, "reader")));
            Assert.Equal("reader", types.getById(1).TypeName);
            Assert.Equal(new[] { 2, 1 }, types.getAll().Select(t => t.Id));
            Assert.Equal(1, types.del(2));
            // A deleted id reads back as an empty userType with Id 0.
            Assert.Equal(0, types.getById(2).Id);
        }

        [Fact]
        public void Site_navigation_lists_in_its_sequence()
        {
            IsiteNav navs = new siteNavDAL();
            // Sequences 1, 3, 2, 2 make News and Sport tie, to pin down how ties are ordered.
            navs.insert(new siteNav(0, "Home", "/", 1));
            navs.insert(new siteNav(0, "About", "/about", 3));
            navs.insert(new siteNav(0, "News", "/news", 2));
            navs.insert(new siteNav(0, "Sport", "/sport", 2));

            siteNav home = navs.getById(1);
            Assert.Equal(new object[] { "Home", "/", 1 }, new object[] { home.navText, home.navUrl, home.navSequence });
            Assert.Equal(1, navs.update(new siteNav(1, "Start", "/start", 5)));
            // Ascending sequence, with ties broken by higher id first: Sport (2, id 4), News (2,
            // id 3), About (3), Start (5 after the update).
            Assert.Equal(new[] { "Sport", "News", "About", "Start" }, navs.getAll().Select(n => n.navText));
            Assert.Equal(1, navs.del(3));
            // Deleting News leaves Sport, About and Start, ids 4, 2, 1, still in sequence order.
            Assert.Equal(new[] { 4, 2, 1 }, navs.getAll().Select(n => n.Id));
        }

        [Fact]
        public void Friend_links_are_added_found_updated_listed_and_deleted()
        {
            Iflink links = new flinkDAL();
            links.insert(new flink(0, "Town", "http://town.example"));
            links.insert(new flink(0, "Club", "http://club.example"));

            Assert.Equal(new[] { "Town", "http://town.example" }, new[] { links.getById(1).linkTitle, links.getById(1).linkUrl });
            // A new object carrying Id 1 is enough to update; no prior getById is needed.
            Assert.Equal(1, links.update(new flink(1, "Town hall", "http://hall.example")));
            Assert.Equal("http://hall.example", links.getById(1).linkUrl);
            Assert.Equal(new[] { 2, 1 }, links.getAll().Select(l => l.Id));
            Assert.Equal(1, links.del(2));
            Assert.Equal(new[] { 1 }, links.getAll().Select(l => l.Id));
        }

        [Fact]
        public void Info_pages_are_added_found_updated_listed_and_deleted()
        {
            IinfoPage pages = new infoPageDAL();
            pages.insert(new infoPage(0, "About", "about.html", "<p>About us</p>"));
            pages.insert(new infoPage(0, "Contact", "contact.html", "<p>Write to us</p>"));

            infoPage about = pages.getById(1);
            Assert.Equal(new[] { "About", "about.html", "<p>About us</p>" }, new[] { about.PageName, about.PageUrl, about.PageContent });
            // Every field of page 1 is replaced through a new object with the same Id.
            Assert.Equal(1, pages.update(new infoPage(1, "About us", "about-us.html", "<p>Us</p>")));
            Assert.Equal("about-us.html", pages.getById(1).PageUrl);
            Assert.Equal(new[] { 2, 1 }, pages.getAll().Select(p => p.Id));
            Assert.Equal(1, pages.del(2));
            Assert.Equal(new[] { 1 }, pages.getAll().Select(p => p.Id));
        }

        [Fact]
        public void Site_info_is_added_found_updated_listed_and_deleted()
        {
            IsiteInfo infos = new siteInfoDAL();
            infos.insert(new siteInfo(0, "Town", "Town news", "http://town.example", "town,news", "News of the town", "(c) Town"));
            infos.insert(new siteInfo(0, "Club", "Club news", "http://club.example", "club", "Club", "(c) Club"));

            siteInfo town = infos.getById(1);
            Assert.Equal(new[] { "Town", "Town news", "http://town.example", "town,news", "News of the town", "(c) Town" },
                new[] { town.siteName, town.siteTitle, town.siteUrl, town.siteKeywords, town.siteDesption, town.siteCopyRight });
            // Only siteTitle changes on the fetched row; update writes it back and returns 1.
            town.siteTitle = "Town daily";
            Assert.Equal(1, infos.update(town));
            Assert.Equal("Town daily", infos.getById(1).siteTitle);
            Assert.Equal(new[] { 2, 1 }, infos.getAll().Select(s => s.Id));
            Assert.Equal(1, infos.del(2));
            Assert.Equal(new[] { 1 }, infos.getAll().Select(s => s.Id));
        }
    }
}
