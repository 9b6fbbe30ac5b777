/*
 * Drives the company site's back office end to end over HTTP with xUnit. Most tests get a client
 * from Site.WebAdmin, fetch admin pages and post forms and WebForms postbacks. They then check
 * both the returned HTML and the rows in Site.WebDb through Site.Sql. Click, RenameInGrid and
 * AddCategory turn grid links and insert forms into those postbacks, and AssertTrialLimit seeds a
 * table up to its cap before trying one more add. All tests share one database and one set of
 * upload folders. So tests that count rows clear the table first, compare with a count taken
 * beforehand, or count only names they made themselves.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The company site's back office (jobs A8 to A20), through the served pages.
    /// </summary>
    public class CompanyAdminTests
    {
        /// <summary>
        /// Setup and checks go straight to the same database file the served site reads, so rows
        /// one test leaves behind are visible to the others.
        /// </summary>
        private static string Db => Site.WebDb;

        /// <summary>
        /// A small fixed upload body. The same bytes are accepted as .jpg or .gif and refused as
        /// .png or .txt, so the pages judge the type by the file name.
        /// </summary>
        private static readonly byte[] Jpg = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 };

        /// <summary>
        /// Follows a postback link (a grid command or a pager link) in the row that shows row.
        /// </summary>
        private static Page Click(Site site, Page page, string link, string row = null, bool follow = true)
        {
            (string target, string argument) = Site.PostBackLink(page.Html, link, row);
            // Posts back with no button and with the link's target and argument as the event
            // fields, as __doPostBack would. Follow is passed on so a caller can stop at a
            // redirect.
            return site.Post(page, null, eventTarget: target, eventArgument: argument, follow: follow);
        }

        /// <summary>
        /// Renames the row showing name through the grid's edit and update commands.
        /// </summary>
        private static Page RenameInGrid(Site site, Page page, string name, string newName)
        {
            // The edit command re-renders the row's cells as text boxes, so the update link and
            // the box are read from this reply rather than from page.
            Page editing = Click(site, page, "编辑", name);
            (string target, string argument) = Site.PostBackLink(editing.Html, "更新");
            // The box to fill is found by its current value, name, and is posted with newName
            // along with the update link's target and argument.
            return site.Post(editing, null, new() { [Site.BoxWithValue(editing.Html, name)] = newName }, target, argument);
        }

        /// <summary>
        /// Adds a category named name through the page's insert form (a DetailsView, whose box has no id).
        /// </summary>
        private static Page AddCategory(Site site, Page page, string name)
        {
            // The DetailsView's box has no id, so its generated name is taken from the text input
            // titled 类别名称. With no match, Groups[1].Value is empty.
            string box = Regex.Match(page.Html, "<input type=\"text\" name=\"([^\"]*)\" title=\"类别名称\"").Groups[1].Value;
            (string target, string argument) = Site.PostBackLink(page.Html, "添加");
            return site.Post(page, null, new() { [box] = name }, target, argument);
        }

        /// <summary>
        /// Site.Sql gives the scalar as text, which is parsed here. Elsewhere the tests compare the
        /// text "0" directly.
        /// </summary>
        private static int Count(string table) => int.Parse(Site.Sql(Db, "SELECT count(*) FROM " + table));

        /// <summary>
        /// Fills table to its trial limit with rows (a column list and the SELECT over n(i) that
        /// makes them), then adds one more through page: the trial notice, and nothing added.
        /// </summary>
        private static void AssertTrialLimit(string table, int limit, string rows, string page,
            Dictionary<string, string> fields, Dictionary<string, (string, byte[])> files = null)
        {
            // The recursive CTE yields i from 1 to limit into the emptied table. For example,
            // limit 5 with rows "(afTitle) SELECT 'A16满' || i" inserts A16满1 through A16满5.
            Site.Sql(Db, $"DELETE FROM {table}; WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < {limit}) "
                + $"INSERT INTO {table}{rows} FROM n");
            Site site = Site.WebAdmin();
            // Button1 is the add button on each page given here. The one extra add must be refused
            // with a notice that names the same limit.
            Page refused = site.Post(site.Get(page), "Button1", fields, files: files);
            Assert.Contains($"测试版本最多可以添加{limit}条信息！", refused.Html);
            // The count staying at limit shows the page refused outright rather than adding a row
            // and then warning.
            Assert.Equal(limit, Count(table));
            // Emptied again so later tests that add to the same table start below its cap.
            Site.Sql(Db, "DELETE FROM " + table);
        }

        [Fact]
        public void A9_RightShowsServerFacts()
        {
            string html = Site.WebAdmin().Get("Admin/Right.aspx").Html;
            // The machine name in the table_none cell matches Environment.MachineName only when
            // the site runs on the test's own machine.
            Assert.Contains("服务器名称：</td><td class=\"table_none\">" + Environment.MachineName + "<", html);
            Assert.Contains("服务器端口", html);
        }

        [Fact]
        public void A9_UploadPicSavesJpgAndShowsItsPathAndRefusesTxt()
        {
            Site site = Site.WebAdmin();
            Page upload = site.Get("Admin/UploadPic.aspx");
            Page saved = site.Post(upload, "UpPicBt", files: new() { ["FileUpload1"] = ("photo.jpg", Jpg) });
            // The reply names the saved file, pic_ plus digits with .jpg kept. When no such path
            // is shown, Groups[1] is empty and the next assert fails.
            string path = Regex.Match(saved.Html, "lblMessage\">(/up_files/pic/pic_\\d+\\.jpg)<").Groups[1].Value;
            Assert.NotEqual("", path);
            // Fetching the path shows the file was really written under the site root, not just
            // named.
            Page served = site.Get(path);
            Assert.Equal(System.Net.HttpStatusCode.OK, served.Status);

            // The same upload page is reused for a .txt file, and the refusal must report no saved
            // picture path.
            Page refused = site.Post(upload, "UpPicBt", files: new() { ["FileUpload1"] = ("notes.txt", Encoding.UTF8.GetBytes("text")) });
            Assert.Contains("文件类型必须是“jpg或gif”格式的图片！", refused.Html);
            Assert.DoesNotContain("/up_files/pic/", refused.Html);
        }

        [Fact]
        public void A9_MenuLinksEveryAdminPageIntoMainFrameAndSignsOut()
        {
            Site site = Site.WebAdmin();
            Page menu = site.Get("Admin/Menu.aspx");
            // Only anchors aimed at the main frame are counted, so exactly 22 admin pages must be
            // linked there.
            MatchCollection links = Regex.Matches(menu.Html, "<a href=\"([^\"]*)\" target=\"main\">");
            Assert.Equal(22, links.Count);
            foreach (Match link in links)
            {
                // The links are relative to the Admin folder that holds Menu.aspx.
                Page page = site.Get("Admin/" + link.Groups[1].Value);
                Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
                // A page that redirected to login would end outside /Admin/, so this shows each
                // page opens for the signed-in client.
                Assert.StartsWith("/Admin/", page.Url.AbsolutePath);
            }
            // The sign-out link targets _top so it replaces the whole frameset, not only the menu
            // frame.
            Assert.Contains("<a href=\"../Login/checkout.aspx\" target=\"_top\">", menu.Html);
        }

        [Fact]
        public void A16_AnnouncementAddedShownOnHomeEditedDeleted()
        {
            // Cleared first because the final count must reach exactly 0.
            Site.Sql(Db, "DELETE FROM Affiche");
            Site site = Site.WebAdmin();
            // The URL is sent padded with spaces, but the home page link checked next has none, so
            // the add page trims it.
            Page added = site.Post(site.Get("Admin/zh/Affiche/AddAffiche.aspx"), "Button1", new() { ["txtAtitle"] = "A16公告", ["txtAurl"] = " http://notice.example/a16 " });
            Assert.Contains("alert('添加成功！')", added.Html);
            // Site.Web() has no admin session, as the A8 tests show, so this is the home page as a
            // visitor gets it.
            Assert.Contains("<a href='http://notice.example/a16'>A16公告</a>", Site.Web().Get("").Html);

            Page renamed = RenameInGrid(site, site.Get("Admin/zh/Affiche/AfficheManger.aspx"), "A16公告", "A16改后");
            Assert.Contains(">A16改后<", renamed.Html);
            Assert.Contains(">A16改后</a>", Site.Web().Get("").Html);
            Page deleted = Click(site, renamed, "删除", "A16改后");
            Assert.DoesNotContain("A16改后", deleted.Html);
            Assert.Equal(0, Count("Affiche"));
        }

        [Fact]
        public void A16_FiveAnnouncementsGiveTrialNoticeAndAddNothing()
        {
            // Five is the announcements' cap; each seeded row sets only afTitle.
            AssertTrialLimit("Affiche", 5, "(afTitle) SELECT 'A16满' || i", "Admin/zh/Affiche/AddAffiche.aspx", new() { ["txtAtitle"] = "A16多余" });
        }

        [Fact]
        public void A17_TitleFooterAndQQSavedAppearOnPublicPages()
        {
            Site site = Site.WebAdmin();
            // On UpTitle the txtAurl box holds the site title. The three saved values come back in
            // the public page's title and meta tags.
            Page title = site.Post(site.Get("Admin/zh/SysData/UpTitle.aspx"), "Button1",
                new() { ["txtAurl"] = "A17标题", ["KeyWords"] = "A17关键词", ["Description"] = "A17描述" });
            Assert.Contains("alert('修改成功！')", title.Html);
            // WebDown and WebQQ both post their HTML through the editor's ProContent_Input field
            // and save with Button1.
            Page footer = site.Post(site.Get("Admin/zh/SysData/WebDown.aspx"), "Button1", new() { ["ProContent_Input"] = "<b>A17页脚</b>" });
            Assert.Contains("alert('修改成功！')", footer.Html);
            Page qq = site.Post(site.Get("Admin/zh/SysData/WebQQ.aspx"), "Button1", new() { ["ProContent_Input"] = "<i>A17客服</i>" });
            Assert.Contains("alert('修改成功！')", qq.Html);

            // Links.aspx serves as a public page that carries the shared header and footer, where
            // the footer and QQ HTML must appear unescaped.
            string html = Site.Web().Get("Links.aspx").Html;
            Assert.Contains("A17标题", html);
            Assert.Contains("<meta name=\"Keywords\" content=\"A17关键词\"", html);
            Assert.Contains("<meta name=\"description\" content=\"A17描述\"", html);
            Assert.Contains("<b>A17页脚</b>", html);
            Assert.Contains("<i>A17客服</i>", html);
            // In the admin editor the saved footer comes back HTML-encoded inside its textarea,
            // hence the escaped form.
            Assert.Contains("&lt;b&gt;A17页脚&lt;/b&gt;", site.Get("Admin/zh/SysData/WebDown.aspx").Html);
        }

        [Fact]
        public void A18_FriendLinkWithGifLogoAddedShownOnLinksAndDeleted()
        {
            Site site = Site.WebAdmin();
            Page added = site.Post(site.Get("Admin/zh/SysData/FriendLinksList.aspx"), "Button1",
                new() { ["txtAtitle"] = "A18友链", ["txtAurl"] = "http://friend.example/a18" }, files: new() { ["FileUpload1"] = ("logo.gif", Jpg) });
            Assert.Contains("alert('添加成功！')", added.Html);
            // The image column keeps only the generated file name: fre plus digits, with the
            // upload's .gif kept.
            string logo = Site.Sql(Db, "SELECT image FROM friend WHERE title = 'A18友链'");
            Assert.Matches("^fre\\d+\\.gif$", logo);
            // The logo is not passed through Regex.Escape. Its only metacharacter is the dot,
            // which still matches itself here.
            Assert.Matches("<a href='http://friend.example/a18'><img [^>]*src=\"up_files/fre/" + logo + "\"[^>]*/> A18友链</a>", Site.Web().Get("Links.aspx").Html);
            Assert.Equal(System.Net.HttpStatusCode.OK, Site.Web().Get("up_files/fre/" + logo).Status);

            // The list is fetched anew so its grid carries the new row and that row's delete link.
            Page deleted = Click(site, site.Get("Admin/zh/SysData/FriendLinksList.aspx"), "删除", "A18友链");
            Assert.DoesNotContain("A18友链", deleted.Html);
            Assert.DoesNotContain("A18友链", Site.Web().Get("Links.aspx").Html);
        }

        [Fact]
        public void A18_FriendLinkWithEmptyTitleOrPngLogoIsRefused()
        {
            Site site = Site.WebAdmin();
            // The count is taken before the posts rather than clearing friend, and both refused
            // posts must leave it unchanged.
            int before = Count("friend");
            Page page = site.Get("Admin/zh/SysData/FriendLinksList.aspx");
            // Both posts reuse the same fetched page, so each one is a fresh submit rather than a
            // reply to the previous refusal.
            Page noTitle = site.Post(page, "Button1", new() { ["txtAtitle"] = "", ["txtAurl"] = "http://friend.example/" }, files: new() { ["FileUpload1"] = ("logo.gif", Jpg) });
            Assert.Contains("提示：请输入网站名", noTitle.Html);
            // A title is given here, so this refusal comes from the file type check alone.
            Page png = site.Post(page, "Button1", new() { ["txtAtitle"] = "A18图", ["txtAurl"] = "http://friend.example/" }, files: new() { ["FileUpload1"] = ("logo.png", Jpg) });
            Assert.Contains("文件类型必须是“jpg或gif”格式的图片！", png.Html);
            Assert.Equal(before, Count("friend"));
        }

        [Fact]
        public void A19_SuccessCaseAddedListedRenamedDeleted()
        {
            Site site = Site.WebAdmin();
            // AddSuccess.aspx both adds and lists, so fetching it again shows the new row as title
            // and URL cells.
            Page added = site.Post(site.Get("Admin/zh/SysData/AddSuccess.aspx"), "Button1", new() { ["txtAtitle"] = "A19案例", ["txtAurl"] = "http://case.example/a19" });
            Assert.Contains("alert('添加成功！')", added.Html);
            Assert.Contains("<td>A19案例</td><td>http://case.example/a19</td>", site.Get("Admin/zh/SysData/AddSuccess.aspx").Html);

            Page renamed = RenameInGrid(site, site.Get("Admin/zh/SysData/SuccessManager.aspx"), "A19案例", "A19改后");
            Assert.Contains("<td>A19改后</td><td>http://case.example/a19</td>", renamed.Html);
            // Success cases reach the home page as links to their URL.
            Assert.Contains("<a href='http://case.example/a19'>A19改后</a>", Site.Web().Get("").Html);
            Page deleted = Click(site, renamed, "删除", "A19改后");
            Assert.DoesNotContain("A19改后", deleted.Html);
        }

        [Fact]
        public void A19_SuccessCaseWithEmptyTitleIsRefused()
        {
            Site site = Site.WebAdmin();
            int before = Count("Success");
            Page refused = site.Post(site.Get("Admin/zh/SysData/AddSuccess.aspx"), "Button1", new() { ["txtAtitle"] = "", ["txtAurl"] = "http://case.example/" });
            // An empty title gives an alert here, unlike the friend-link form's inline hint.
            Assert.Contains("alert('站名不能为空！')", refused.Html);
            Assert.Equal(before, Count("Success"));
        }

        [Fact]
        public void A20_PasswordChangeGivesTrialNoticeAndAdminStillSignsIn()
        {
            Site site = Site.WebAdmin();
            Page page = site.Get("Admin/zh/SysData/AdminManager.aspx");
            Page mismatch = site.Post(page, "Button1", new() { ["txtoldpass"] = "admin", ["txtnewpass"] = "new", ["txtqrnewpass"] = "other" });
            // A mismatched confirmation gives its own message, separate from the trial refusal.
            Assert.Contains("两次输入的密码不一致", mismatch.Html);
            Page refused = site.Post(page, "Button1", new() { ["txtoldpass"] = "admin", ["txtnewpass"] = "new", ["txtqrnewpass"] = "new" });
            // With matching entries the trial build still refuses the change.
            Assert.Contains("测试版本不允许修改密码！", refused.Html);
            // Signing in again afterwards is the check that the stored password was left as it
            // was.
            Site.WebAdmin();
        }

        [Fact]
        public void A10_ArticleCategoryAddedRenamedDeleted()
        {
            Site site = Site.WebAdmin();
            // This form uses addtype and txtname rather than the Button1 most add forms use.
            Page added = site.Post(site.Get("Admin/zh/New/AdminNewClass.aspx"), "addtype", new() { ["txtname"] = "A10类别" });
            Assert.Contains("alert('添加成功！')", added.Html);

            Page list = site.Get("Admin/zh/New/AdminNewClass.aspx");
            Page renamed = RenameInGrid(site, list, "A10类别", "A10新类别");
            Assert.Contains(">A10新类别<", renamed.Html);
            Assert.DoesNotContain(">A10类别<", renamed.Html);

            Page deleted = Click(site, renamed, "删除", "A10新类别");
            Assert.DoesNotContain("A10新类别", deleted.Html);
            // LIKE 'A10%' catches either of this test's names, old or new.
            Assert.Equal("0", Site.Sql(Db, "SELECT count(*) FROM ArticleType WHERE tName LIKE 'A10%'"));
        }

        [Fact]
        public void A10_EmptyCategoryNameIsRefused()
        {
            Site site = Site.WebAdmin();
            int before = Count("ArticleType");
            // An empty name gives the add-failed alert and adds no row.
            Page refused = site.Post(site.Get("Admin/zh/New/AdminNewClass.aspx"), "addtype", new() { ["txtname"] = "" });
            Assert.Contains("alert('添加失败！')", refused.Html);
            Assert.Equal(before, Count("ArticleType"));
        }

        [Fact]
        public void A11_ArticleAddedListedEditedDeleted()
        {
            // Cleared so the single-row SELECTs below read only this test's article.
            Site.Sql(Db, "DELETE FROM articles");
            Site site = Site.WebAdmin();
            Page add = site.Get("Admin/zh/New/AdminNewManger.aspx");
            // Category value 4 is listed as 新闻动态, and value 3 as 技术文章 after the edit.
            Page added = site.Post(add, "Button1", new()
            {
                ["Title_Input"] = "A11文章", ["DropDownList1"] = "4", ["Plusher_Input"] = "A11作者", ["NewContent_Input"] = "<p>A11内容</p>",
                ["AddDate_Input"] = "2026-01-02 03:04:05",
            });
            Assert.Contains("alert('添加成功！')", added.Html);
            // The typed date is stored as the same text, with no reformatting.
            Assert.Equal("2026-01-02 03:04:05", Site.Sql(Db, "SELECT aAddDate FROM articles"));

            Page list = site.Get("Admin/zh/New/News.aspx");
            Assert.Matches("<td>A11文章</td><td>新闻动态</td>", list.Html);
            Page edit = Click(site, list, "编辑", "A11文章");
            // The edit command leads to updater.aspx with the article's id as aid.
            Assert.Contains("/Admin/zh/New/updater.aspx?aid=", edit.Url.PathAndQuery);
            Assert.Contains("&lt;p&gt;A11内容&lt;/p&gt;", edit.Html);
            // No author or content is posted here. The check below shows both kept, with the lead
            // text saved in aDaodu.
            Page edited = site.Post(edit, "Button1", new() { ["Title_Input"] = "A11改后", ["DropDownList1"] = "3", ["NewReContent_Input"] = "A11导读" });
            Assert.Contains("alert('修改成功！')", edited.Html);
            // Site.Sql joins several columns with |, so type, title, author, content and lead are
            // compared as one string.
            Assert.Equal("3|A11改后|A11作者|<p>A11内容</p>|A11导读", Site.Sql(Db, "SELECT aType, aTitle, aPublisher, aContent, aDaodu FROM articles"));

            list = site.Get("Admin/zh/New/News.aspx");
            Assert.Matches("<td>A11改后</td><td>技术文章</td>", list.Html);
            Page deleted = Click(site, list, "删除", "A11改后");
            Assert.Contains("alert('删除成功！')", deleted.Html);
            Assert.Equal(0, Count("articles"));
        }

        [Fact]
        public void A11_TwentyArticlesGiveTrialNoticeAndAddNothing()
        {
            // Twenty is the articles' cap; each seeded row has aType 4 and a numbered title.
            AssertTrialLimit("articles", 20, "(aType, aTitle) SELECT 4, 'A11满' || i", "Admin/zh/New/AdminNewManger.aspx", new() { ["Title_Input"] = "A11多余" });
        }

        [Fact]
        public void A12_DownloadCategoryAddedRenamedDeletedAndCommentPageOpens()
        {
            Site site = Site.WebAdmin();
            Page add = site.Get("Admin/zh/Down/AddDownClass.aspx");
            // The add reply is not checked; the category is looked for on the separate list page
            // instead.
            AddCategory(site, add, "A12类别");

            Page list = site.Get("Admin/zh/Down/AdminDownClass.aspx");
            Assert.Contains(">A12类别<", list.Html);
            Page renamed = RenameInGrid(site, list, "A12类别", "A12新类别");
            Assert.Contains(">A12新类别<", renamed.Html);
            Page deleted = Click(site, renamed, "删除", "A12新类别");
            Assert.DoesNotContain("A12新类别", deleted.Html);
            Assert.Equal("0", Site.Sql(Db, "SELECT count(*) FROM DownType WHERE dtName LIKE 'A12%'"));

            // The comment page is only opened, and its heading checked.
            Assert.Contains("<h3>下载评论</h3>", site.Get("Admin/zh/Down/AdminDownComment.aspx").Html);
        }

        [Fact]
        public void A13_DownloadUploadedSavedListedEditedDeleted()
        {
            // Downs is emptied. Category 1 is added only when missing, because INSERT OR IGNORE
            // skips an existing dtid 1.
            Site.Sql(Db, "DELETE FROM Downs; INSERT OR IGNORE INTO DownType(dtid, dtName) VALUES(1, '工具')");
            Site site = Site.WebAdmin();
            Page add = site.Get("Admin/zh/Down/AdminDownManger.aspx");
            // Button2 uploads the file alone, before any record is saved. The 3*1024+100 = 3172
            // zero bytes are shown as 3KB.
            Page uploaded = site.Post(add, "Button2", files: new() { ["FileUpload1"] = ("tool.zip", new byte[3 * 1024 + 100]) });
            Assert.Contains("上传成功！", uploaded.Html);
            // The saved file, df_ plus digits with .zip kept, is returned in a box as a ~/ path.
            // Substring(2) drops the ~/ so the file can be fetched.
            string url = Regex.Match(uploaded.Html, "value=\"(~/up_files/down/df_\\d+\\.zip)\"").Groups[1].Value;
            Assert.NotEqual("", url);
            Assert.Contains("value=\"3KB\"", uploaded.Html);
            Assert.Equal(System.Net.HttpStatusCode.OK, site.Get(url.Substring(2)).Status);
            // The refusal is posted from the earlier add page; the save below posts from uploaded,
            // whose boxes still hold the zip's path and size.
            AssertScriptUploadRefused(site, add);

            Page saved = site.Post(uploaded, "Button1", new()
            {
                ["DName_Input"] = "A13下载", ["DropDownList1"] = "1", ["DSystem_Input"] = "Win", ["DContent_Input"] = "A13说明", ["AddDate_Input"] = "2026-01-02 03:04:05",
            });
            Assert.Contains("alert('添加成功！')", saved.Html);
            // downurl keeps the ~/ path, and dfilesize keeps the text 3KB.
            Assert.Equal("A13下载|" + url + "|3KB|1|2026-01-02 03:04:05", Site.Sql(Db, "SELECT dname, downurl, dfilesize, dtype, daddtime FROM Downs"));

            Page list = site.Get("Admin/zh/Down/Down.aspx");
            Assert.Contains("<td>A13下载</td><td>工具</td>", list.Html);
            Page edit = Click(site, list, "编辑", "A13下载");
            Assert.Contains("/Admin/zh/Down/updater.aspx?did=", edit.Url.PathAndQuery);
            AssertScriptUploadRefused(site, edit);
            // The edit sends no file; downurl stays as it was, and the hit count is taken from
            // Hits_Input.
            Page edited = site.Post(edit, "Button1", new() { ["DName_Input"] = "A13改后", ["Hits_Input"] = "9" });
            Assert.Contains("alert('修改成功！')", edited.Html);
            Assert.Equal("A13改后|9|" + url, Site.Sql(Db, "SELECT dname, dhit, downurl FROM Downs"));

            // The list is fetched anew so its delete link matches the renamed row.
            Page deleted = Click(site, site.Get("Admin/zh/Down/Down.aspx"), "删除", "A13改后");
            Assert.Contains("alert('删除成功！')", deleted.Html);
            Assert.Equal(0, Count("Downs"));
        }

        /// <summary>
        /// A download page refuses a file that the server would run, and stores nothing.
        /// </summary>
        private static void AssertScriptUploadRefused(Site site, Page page)
        {
            Page refused = site.Post(page, "Button2", files: new() { ["FileUpload1"] = ("tool.aspx", Encoding.UTF8.GetBytes("<%= 1 %>")) });
            Assert.Contains("不能上传该类型的文件！", refused.Html);
            // No df_ name ending in .aspx may appear in the reply.
            Assert.DoesNotMatch("df_\\d+\\.aspx", refused.Html);
            // The folder is the up_files/down directory one level above the database's directory.
            // So an .aspx file left there by any test fails this check.
            Assert.Empty(System.IO.Directory.GetFiles(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Db), "..", "up_files", "down"), "*.aspx"));
        }

        [Fact]
        public void A13_FiveDownloadsGiveTrialNoticeAndAddNothing()
        {
            // Download rows need an existing category; INSERT OR IGNORE adds id 1 without failing
            // when it is already there.
            Site.Sql(Db, "INSERT OR IGNORE INTO DownType(dtid, dtName) VALUES(1, '工具')");
            AssertTrialLimit("Downs", 5, "(dname, daddtime, dtype) SELECT 'A13满' || i, '2026-12-01 00:00:00', 1", "Admin/zh/Down/AdminDownManger.aspx",
                new() { ["DName_Input"] = "A13多余" });
        }

        [Fact]
        public void A14_ProductCategoryAddedRenamedDeleted()
        {
            Site site = Site.WebAdmin();
            Page page = site.Get("Admin/zh/Products/AdminProClass.aspx");
            // Here the add reply itself lists the new category, so renaming starts from it.
            Page added = AddCategory(site, page, "A14类别");
            Assert.Contains(">A14类别<", added.Html);

            Page renamed = RenameInGrid(site, added, "A14类别", "A14新类别");
            Assert.Contains(">A14新类别<", renamed.Html);
            Page deleted = Click(site, renamed, "删除", "A14新类别");
            Assert.DoesNotContain("A14新类别", deleted.Html);
            Assert.Equal("0", Site.Sql(Db, "SELECT count(*) FROM producttype WHERE ptName LIKE 'A14%'"));
        }

        [Fact]
        public void A15_ProductAddedWithPictureListedEditedKeepingPictureDeleted()
        {
            Site.Sql(Db, "DELETE FROM products; INSERT OR IGNORE INTO producttype(ptid, ptName) VALUES(1, '软件')");
            Site site = Site.WebAdmin();
            // The price 99.5 shows back as 99.5 in the list; after the edit to 120 it reads back
            // from the database as 120.0.
            Page added = site.Post(site.Get("Admin/zh/Products/AdminProManager.aspx"), "Button1",
                new() { ["ProLongName_Input"] = "A15产品", ["ProPPice_Input"] = "99.5", ["DropDownList1"] = "1", ["ProContent_Input"] = "A15详情", ["ProAddDate_Input"] = "2026-01-02 03:04:05" },
                files: new() { ["FileUpload1"] = ("box.jpg", Jpg) });
            Assert.Contains("alert('添加成功！')", added.Html);
            Assert.Equal("2026-01-02 03:04:05", Site.Sql(Db, "SELECT pDateTime FROM products"));
            string image = Site.Sql(Db, "SELECT pImage FROM products");
            Assert.Matches("^pro_\\d+\\.jpg$", image);
            // The picture is read from up_files/pro beside the database's folder and must equal
            // the uploaded bytes exactly.
            Assert.Equal(Jpg, System.IO.File.ReadAllBytes(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Db), "..", "up_files", "pro", image)));

            Page list = site.Get("Admin/zh/Products/Pro.aspx");
            Assert.Contains("<td>A15产品</td><td>软件</td><td>99.5</td><td>" + image + "</td>", list.Html);
            Page edit = Click(site, list, "编辑", "A15产品");
            Assert.Contains("/Admin/zh/Products/updater.aspx?pid=", edit.Url.PathAndQuery);
            // The edit sends no file, and the check below shows pImage keeps the same name.
            Page edited = site.Post(edit, "Button1", new() { ["ProLongName_Input"] = "A15改后", ["ProPPice_Input"] = "120" });
            Assert.Contains("alert('修改成功！')", edited.Html);
            Assert.Equal("A15改后|120.0|" + image, Site.Sql(Db, "SELECT pName, pPrice, pImage FROM products"));

            Page deleted = Click(site, site.Get("Admin/zh/Products/Pro.aspx"), "删除", "A15改后");
            Assert.Contains("alert('删除成功！')", deleted.Html);
            Assert.Equal(0, Count("products"));
        }

        [Fact]
        public void A15_ProductWithTxtPictureIsRefused()
        {
            Site.Sql(Db, "DELETE FROM products; INSERT OR IGNORE INTO producttype(ptid, ptName) VALUES(1, '软件')");
            Site site = Site.WebAdmin();
            Page refused = site.Post(site.Get("Admin/zh/Products/AdminProManager.aspx"), "Button1",
                new() { ["ProLongName_Input"] = "A15文本", ["ProPPice_Input"] = "1" }, files: new() { ["FileUpload1"] = ("box.txt", Jpg) });
            Assert.Contains("文件类型必须是“jpg或gif”格式的图片！", refused.Html);
            Assert.Equal(0, Count("products"));
        }

        [Fact]
        public void A15_FiveProductsGiveTrialNoticeAndAddNothing()
        {
            // Each product add carries a picture, so the extra add posts a valid one too, and the
            // notice must still come.
            AssertTrialLimit("products", 5, "(pName, pType, pDateTime, pPrice) SELECT 'A15满' || i, 1, '2026-12-01 00:00:00', 1", "Admin/zh/Products/AdminProManager.aspx",
                new() { ["ProLongName_Input"] = "A15多余", ["ProPPice_Input"] = "1" }, new() { ["FileUpload1"] = ("box.jpg", Jpg) });
        }

        [Fact]
        public void A8_AdminSignsInOpensAdminAndChecksOut()
        {
            Site site = Site.WebAdmin();
            Page admin = site.Get("Admin/Default.aspx");
            Assert.Contains("src=\"Menu.aspx\"", admin.Html);
            Assert.Contains("src=\"Right.aspx\"", admin.Html);

            // With follow false the redirect stays unfollowed so its Location can be checked;
            // checkout sends the client to /Default.aspx.
            Page checkout = site.Get("Login/checkout.aspx", follow: false);
            Assert.Equal("/Default.aspx", checkout.Location.AbsolutePath);
            // The same client is now sent to the login page, so checkout ended its session.
            Assert.EndsWith("/Login/Login.aspx", site.Get("Admin/Default.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void A8_WrongPasswordGivesAlertAndNoAdminPage()
        {
            Site site = Site.Web();
            // btSub submits the login form; a wrong password keeps the client on Login.aspx with
            // an alert.
            Page page = site.Post(site.Get("Login/Login.aspx"), "btSub", new() { ["txtLoginName"] = "admin", ["txtLoginPwd"] = "wrong" });
            Assert.EndsWith("/Login/Login.aspx", page.Url.AbsolutePath);
            Assert.Contains("alert('用户名或密码错误！')", page.Html);
            Assert.EndsWith("/Login/Login.aspx", site.Get("Admin/Default.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void A8_AdminPageWithoutSessionRedirectsToLogin()
        {
            Page page = Site.Web().Get("Admin/Default.aspx", follow: false);
            Assert.Equal("/Login/Login.aspx", page.Location.AbsolutePath);
            Page right = Site.Web().Get("Admin/Right.aspx", follow: false);
            // With ?. a missing redirect fails the equality check instead of throwing.
            Assert.Equal("/Login/Login.aspx", right.Location?.AbsolutePath);
            // The server facts must not appear in the body of the response that carries the
            // redirect either.
            Assert.DoesNotContain("服务器名称", right.Html);
        }
    }
}
