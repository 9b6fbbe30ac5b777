/*
 * Checks the company site's public pages. Each test writes its rows straight into the site's
 * SQLite file through the sqlite3 tool, fetches pages as a new visitor and looks for those rows in
 * the HTML. Nothing here deletes rows, so the assertions look only for values that belong to one
 * test. Postback steps, such as paging or the download button, reuse one Site, so its cookies and
 * the fetched page's form fields carry over from the GET to the POST.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The company site's public pages (jobs A1 to A7), with the rows they show written straight
    /// into the test database.
    /// </summary>
    public class CompanySiteTests
    {
        /// <summary>
        /// The path comes from the WEB_DB environment variable through Site, read again on each
        /// use.
        /// </summary>
        private static string Db => Site.WebDb;

        /// <summary>
        /// The SELECT runs in the same sqlite3 call as the INSERT because last_insert_rowid is per
        /// connection, and each Site.Sql call opens a new process and connection. The returned text
        /// is the new row's id, used to build detail links.
        /// </summary>
        private static string Id(string sql) => Site.Sql(Db, sql + "; SELECT last_insert_rowid();");

        [Fact]
        public void A1_HomeShowsTitleMetaQQFooterAnnouncementsProductsAndSuccessCases()
        {
            // Overwrites the fixed title row (id 1) and footer rows (fid 1 and 2) instead of
            // inserting them, so the home page shows this test's values whatever ran before.
            Site.Sql(Db, "UPDATE title SET title='首页标题A1', KeyWords='关键词A1', Description='描述A1' WHERE id=1;"
                + "UPDATE foot SET foottext='页脚A1' WHERE fid=1; UPDATE foot SET foottext='客服A1' WHERE fid=2;"
                + "INSERT INTO Affiche(afTitle, afurl) VALUES('A1公告一二三四五六七八九十一二三四五六', 'http://notice.example/a1');"
                + "INSERT INTO products(pName, pType, pDateTime, pContent, pPrice, pImage) VALUES('A1产品', 1, '2026-12-01 10:00:00', '', 10, 'a1.jpg');"
                + "INSERT INTO Success(title, url) VALUES('A1案例', 'http://case.example/a1');");
            // max(pid) is the product just inserted, since tests run one at a time.
            string productId = Site.Sql(Db, "SELECT max(pid) FROM products");

            string html = Site.Web().Get("").Html;
            Assert.Contains("首页标题A1", html);
            Assert.Contains("<meta name=\"Keywords\" content=\"关键词A1\"", html);
            Assert.Contains("<meta name=\"description\" content=\"描述A1\"", html);
            Assert.Contains("页脚A1", html);
            Assert.Contains("客服A1", html);
            // The stored announcement title is 20 characters, but the test expects the first 17
            // followed by "..". This shows the home page shortens long titles.
            Assert.Contains("<a href='http://notice.example/a1'>A1公告一二三四五六七八九十一二三..</a>", html);
            // Products link to detail.aspx, not to their own URL.
            Assert.Contains("<a href='detail.aspx?num=" + productId + "'>A1产品</a>", html);
            Assert.Contains("<a href='http://case.example/a1'>A1案例</a>", html);
        }

        [Fact]
        public void A2_NewsListsType4ArticleAndItsDetailShowsIt()
        {
            string id = Id("INSERT INTO articles(aType, aTitle, aPublisher, aContent, aAddDate) VALUES(4, 'A2新闻', 'A2发布人', '<p>A2正文</p>', '2026-12-02 09:30:00')");

            // Type 4 is news, so the article must appear on News.aspx and not on Article.aspx. Its
            // detail page is newsDetail.aspx, the same page A3 uses for type 3.
            Assert.Contains("newsDetail.aspx?num=" + id + "'>A2新闻</a>", Site.Web().Get("News.aspx").Html);
            Assert.DoesNotContain("A2新闻", Site.Web().Get("Article.aspx").Html);
            string detail = Site.Web().Get("newsDetail.aspx?num=" + id).Html;
            Assert.Contains("A2新闻", detail);
            Assert.Contains("A2发布人", detail);
            Assert.Contains("2026-12-02 09:30:00", detail);
            Assert.Contains("<p>A2正文</p>", detail);
        }

        [Fact]
        public void A2_SecondNewsPageHoldsThe18thNewestArticle()
        {
            // Counts down, so the row numbered 18 is inserted first and gets the lowest id, and
            // the one numbered 1 gets the highest.
            for (int i = 18; i >= 1; i--)
            {
                Site.Sql(Db, $"INSERT INTO articles(aType, aTitle, aPublisher, aContent, aAddDate) VALUES(4, 'A2第{i}新', '', '', '')");
            }
            Site site = Site.Web();
            Page first = site.Get("News.aspx");
            // The test expects the first page to end at the 17th of these 18 rows. The trailing
            // "<" makes the title match only as the whole link text.
            Assert.Contains("A2第17新<", first.Html);
            Assert.DoesNotContain("A2第18新<", first.Html);

            (string target, string argument) = Site.PostBackLink(first.Html, "2");
            // No button is named, so the post carries only the page's own fields (its view state
            // among them) plus the event target, as a pager click does.
            Page second = site.Post(first, null, eventTarget: target, eventArgument: argument);
            Assert.Contains("A2第18新<", second.Html);
            Assert.DoesNotContain("A2第17新<", second.Html);
        }

        [Fact]
        public void A3_ArticleListsType3ArticleNotType4()
        {
            string id = Id("INSERT INTO articles(aType, aTitle, aPublisher, aContent, aAddDate) VALUES(3, 'A3文章', '', '', '')");

            // A type 3 article also links to newsDetail.aspx, but it is listed only on
            // Article.aspx.
            Assert.Contains("newsDetail.aspx?num=" + id + "'>A3文章</a>", Site.Web().Get("Article.aspx").Html);
            Assert.DoesNotContain("A3文章", Site.Web().Get("News.aspx").Html);
        }

        [Fact]
        public void A4_ProductListedAndItsDetailShowsPriceAndListPrice()
        {
            string id = Id("INSERT INTO products(pName, pType, pDateTime, pContent, pPrice, pImage) VALUES('A4产品', 1, '2026-12-01 10:00:00', 'A4详情', 200, 'a4.jpg')");

            Assert.Contains("detail.aspx?num=" + id + "'>A4产品</a>", Site.Web().Get("banben.aspx").Html);
            string detail = Site.Web().Get("detail.aspx?num=" + id).Html;
            // The image path is built from the stored file name under up_files/pro.
            Assert.Contains("src=\"up_files/pro/a4.jpg\"", detail);
            Assert.Contains("A4产品", detail);
            Assert.Contains("lblprice\">200<", detail);
            // No column holds 300, so this checks a list price the page derives from the stored
            // price of 200.
            Assert.Contains("lbloprice\">300<", detail);
            Assert.Contains("A4详情", detail);
        }

        [Fact]
        public void A5_DownloadDetailShowsWholeDateAndItsButtonCountsAndRedirects()
        {
            // OR IGNORE keeps an existing type 1 row, so a second run does not fail on the key.
            // The download's dtype 1 is shown through this type's name.
            Site.Sql(Db, "INSERT OR IGNORE INTO DownType(dtid, dtName) VALUES(1, '工具')");
            string id = Id("INSERT INTO Downs(dname, daddtime, downurl, dcontent, dsystem, dhit, dfilesize, dtype) "
                + "VALUES('A5下载', '2026-11-25 08:00:00', '~/up_files/down/a5.zip', 'A5说明', 'Linux', 7, '12KB', 1)");
            Assert.Contains("downsDetail.aspx?num=" + id + "'>A5下载</a>", Site.Web().Get("Downs.aspx").Html);

            Site site = Site.Web();
            Page detail = site.Get("downsDetail.aspx?num=" + id);
            // The stored time is 2026-11-25 08:00:00; the label keeps only the date part.
            Assert.Contains("lbldate\">2026-11-25<", detail.Html);
            Assert.Contains("lbllanguage\">工具<", detail.Html);
            Assert.Contains("lblhit\">7<", detail.Html);

            (string target, string argument) = Site.PostBackLink(detail.Html, "下载");
            // follow is false, so the redirect's Location can be read instead of fetched. The
            // stored "~/up_files/down/a5.zip" arrives as a path from the site root.
            Page download = site.Post(detail, null, eventTarget: target, eventArgument: argument, follow: false);
            Assert.Equal("/up_files/down/a5.zip", download.Location.AbsolutePath);
            // Pressing the button raised the stored hit count from 7 to 8.
            Assert.Contains("lblhit\">8<", site.Get("downsDetail.aspx?num=" + id).Html);
        }

        [Fact]
        public void A6_LinksShowsTitleUrlAndLogo()
        {
            Site.Sql(Db, "INSERT INTO friend(title, url, image) VALUES('A6友链', 'http://friend.example/a6', 'a6.gif')");

            string html = Site.Web().Get("Links.aspx").Html;
            // A regex, because the img tag's other attributes may come in any order. The logo path
            // is built under up_files/fre.
            Assert.Matches("<a href='http://friend.example/a6'><img [^>]*src=\"up_files/fre/a6.gif\"[^>]*/> A6友链</a>", html);
        }

        [Theory]
        [InlineData("ad.aspx", "广告服务")]
        [InlineData("banking.aspx", "付款方式")]
        [InlineData("taocan.aspx", "套餐")]
        [InlineData("taocan01.aspx", "套餐一")]
        [InlineData("taocan02.aspx", "套餐二")]
        [InlineData("taocan03.aspx", "套餐三")]
        [InlineData("taocan04.aspx", "套餐四")]
        [InlineData("taocan05.aspx", "套餐五")]
        [InlineData("taocan06.aspx", "套餐六")]
        [InlineData("hidc.aspx", "主机托管")]
        [InlineData("web.aspx", "网站建设")]
        public void A7_StaticPageOpensInSiteFrame(string url, string heading)
        {
            // Each page must answer 200 itself, not through a redirect, because Get follows
            // redirects and reports the last status.
            Page page = Site.Web().Get(url);
            Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
            Assert.Contains("<h2>" + heading + "</h2>", page.Html);
            // The News.aspx link and the footer class come from the site frame, which shows the
            // page is not served bare.
            Assert.Contains("<a href=\"News.aspx\">", page.Html);
            Assert.Contains("class=\"footer\"", page.Html);
        }
    }
}
