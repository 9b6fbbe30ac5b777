/*
 * Checks the game site: its public text pages, its two server lists, admin sign-in and sign-out,
 * the admin menu, the five text editors, server add, edit, delete and paging, and the password
 * change. Rows are set up with sqlite3 straight into the game database, and admin work goes
 * through a Site already signed in by Site.GameAdmin. Tests share one database and run one at a
 * time, so a test that needs a known server list clears ServerList first. The password test puts
 * the admin password back when it ends, because every GameAdmin call signs in with it.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game site (jobs B1 to B7), through the served pages.
    /// </summary>
    public class GameSiteTests
    {
        /// <summary>
        /// Read from the GAME_DB environment variable through Site.
        /// </summary>
        private static string Db => Site.GameDb;

        /// <summary>
        /// Links each admin editor page, the id of its editor box, the public page that shows the
        /// text, and the FID of its row in the [text] table.
        /// </summary>
        private static readonly (string Editor, string Box, string Public, int Fid)[] Texts =
        {
            ("Admin/ArticleEdit.aspx", "FCKeditor1", "Game.aspx", 0),
            ("Admin/ArticleEdit1.aspx", "FCKeditor2", "Article.aspx", 1),
            ("Admin/ArticleEdit2.aspx", "FCKeditor3", "Adminproduct.aspx", 2),
            ("Admin/ArticleEdit3.aspx", "FCKeditor4", "Download.aspx", 3),
            ("Admin/ArticleEdit4.aspx", "FCKeditor5", "Banks.aspx", 4),
        };

        /// <summary>
        /// Replaces every server with count generated rows. The recursive CTE yields 1 to count, so
        /// count 3 gives 服1区 to 服3区 with hosts host1.example to host3.example, all 正常 at 20:00.
        /// </summary>
        private static void AddServers(int count)
        {
            Site.Sql(Db, "DELETE FROM ServerList; WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < " + count + ") "
                + "INSERT INTO ServerList(FUrl, FName, FState, FTime) SELECT 'host' || i || '.example', '服' || i || '区', '正常', '20:00' FROM n");
        }

        [Fact]
        public void B1_PublicPagesShowTheirTextRows()
        {
            // Index.aspx is checked once, for its link to Banks.aspx.
            Assert.Contains("<a href=\"Banks.aspx\">", Site.Game().Get("Index.aspx").Html);
            // Only the public page and FID are used here; the editor and box are discarded.
            foreach ((string _, string _, string url, int fid) in Texts)
            {
                // Each public page shows its own row, so the FID written here must appear on that
                // page's URL.
                Site.Sql(Db, $"UPDATE [text] SET FText = 'B1文本{fid}' WHERE FID = {fid}");
                string html = Site.Game().Get(url).Html;
                Assert.Contains("<div>B1文本" + fid + "</div>", html);
                // Every text page also carries the link to the server list.
                Assert.Contains("<a href=\"RenvinexServer.aspx\">", html);
            }
        }

        [Fact]
        public void B2_BothServerListsShowEveryServer()
        {
            // Twelve rows, so both lists are checked with more than ten servers.
            AddServers(12);
            foreach (string url in new[] { "RenvinexServer.aspx", "gamelist.aspx" })
            {
                string html = Site.Game().Get(url).Html;
                for (int i = 1; i <= 12; i++)
                {
                    // Each row is expected as name, host, state and time, separated by " | ".
                    Assert.Contains("服" + i + "区 | host" + i + ".example | 正常 | 20:00", html);
                }
            }
        }

        [Fact]
        public void B4_AdminMenuCarriesItsScriptAndItsLinksOpen()
        {
            Site site = Site.GameAdmin();
            Page menu = site.Get("Admin/MainMenu.aspx");
            // The menu page must load menu.js, and that script must define each function the
            // menu's inline code calls.
            Assert.Contains("<script type=\"text/javascript\" src=\"menu.js\"></script>", menu.Html);
            string script = site.Get("Admin/menu.js").Html;
            foreach (string function in new[] { "SetMenuTitle", "BeginNewMenu", "AddMenuItem", "EndNewMenu", "SetCurrentMenu" })
            {
                Assert.Contains("function " + function + "(", script);
            }
            Assert.Contains("target=\"main\"", script);

            // Captures the second argument of each AddMenuItem call, the page the item opens. The
            // test expects seven items.
            MatchCollection items = Regex.Matches(menu.Html, "AddMenuItem\\(\"[^\"]*\",\"([^\"]*)\"");
            Assert.Equal(7, items.Count);
            foreach (Match item in items)
            {
                Page page = site.Get("Admin/" + item.Groups[1].Value);
                Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
                // A matching path shows the page opened for the signed-in admin instead of
                // redirecting to Login.aspx.
                Assert.Equal("/Admin/" + item.Groups[1].Value, page.Url.AbsolutePath);
            }
            Assert.Contains("Logout.aspx", site.Get("Admin/MainTop.aspx").Html);
            Assert.Equal(System.Net.HttpStatusCode.OK, site.Get("Admin/Welcome.aspx").Status);
        }

        [Fact]
        public void B5_TextSavedWithHtmlInEachEditorAppearsOnItsPublicPage()
        {
            Site site = Site.GameAdmin();
            foreach ((string editor, string box, string url, int fid) in Texts)
            {
                Page page = site.Get(editor);
                // Each editor page links to its public page one level up from Admin.
                Assert.Contains("href=\"../" + url + "\"", page.Html);
                // The box is named by id; Post finds the control's full name when ASP.NET has
                // prefixed it.
                Page saved = site.Post(page, "btnSubmit", new() { [box] = "<p class=\"b5\">B5文本" + fid + "</p>" });
                Assert.Contains("数据已提交！", saved.Html);
                // The markup must come out unencoded, as sent, on the public page.
                Assert.Contains("<p class=\"b5\">B5文本" + fid + "</p>", Site.Game().Get(url).Html);
            }
        }

        [Fact]
        public void B6_ServerAddedListedEditedDeleted()
        {
            // Starts from an empty list, so the final count of 0 proves the one added row was
            // deleted.
            Site.Sql(Db, "DELETE FROM ServerList");
            Site site = Site.GameAdmin();
            // btnAdd is a postback that turns the list into the entry form, so the form comes from
            // that response and not from a GET.
            Page form = site.Post(site.Get("Admin/ServerList.aspx"), "btnAdd");
            // ddlFState is a drop-down, so 新开 must be one of its option values.
            Page added = site.Post(form, "btnSubmit0", new() { ["txtFName"] = "B6一区", ["txtFIP"] = "b6.example", ["txtFTime"] = "19:00", ["ddlFState"] = "新开" });
            Assert.Contains("数据提交成功！", added.Html);

            Page list = site.Get("Admin/ServerList.aspx");
            Assert.Contains("<td>B6一区</td><td>b6.example</td><td>新开</td><td>19:00</td>", list.Html);
            (string target, string argument) = Site.PostBackLink(list.Html, "编辑", "B6一区");
            Page edit = site.Post(list, null, eventTarget: target, eventArgument: argument);
            Assert.Contains("value=\"b6.example\"", edit.Html);
            // Only name and state are given; host and time keep the values the edit form showed.
            // The next step checks this.
            Page edited = site.Post(edit, "btnSubmit0", new() { ["txtFName"] = "B6二区", ["ddlFState"] = "维护" });
            Assert.Contains("数据提交成功！", edited.Html);
            // sqlite3 separates columns with "|" by default.
            Assert.Equal("B6二区|b6.example|维护|19:00", Site.Sql(Db, "SELECT FName, FUrl, FState, FTime FROM ServerList"));

            list = site.Get("Admin/ServerList.aspx");
            (target, argument) = Site.PostBackLink(list.Html, "删除", "B6二区");
            Assert.Contains("删除操作成功！", site.Post(list, null, eventTarget: target, eventArgument: argument).Html);
            Assert.Equal("0", Site.Sql(Db, "SELECT count(*) FROM ServerList"));
        }

        [Fact]
        public void B6_SecondPageShowsTheServersPastTen()
        {
            // Thirteen servers: the test expects ten on the first page and the last three on the
            // second.
            AddServers(13);
            Site site = Site.GameAdmin();
            Page first = site.Get("Admin/ServerList.aspx");
            Assert.Contains("function BuildUrlString(key, value)", first.Html);
            // The pager builds its links in script with BuildUrlString, so the second page is
            // fetched by its URL. CurrentIndex=1 is the second page.
            Assert.Contains("BuildUrlString('CurrentIndex',1)", first.Html);
            Assert.Contains("<td>服10区</td>", first.Html);
            Assert.DoesNotContain("<td>服11区</td>", first.Html);

            string second = site.Get("Admin/ServerList.aspx?CurrentIndex=1").Html;
            Assert.Contains("<td>服11区</td>", second);
            Assert.Contains("<td>服13区</td>", second);
            Assert.DoesNotContain("<td>服10区</td>", second);
        }

        [Fact]
        public void B7_ChangedPasswordSignsInAndOldOneNoLonger()
        {
            // The finally block puts the password back to admin, because every later GameAdmin
            // call signs in with it.
            Site site = Site.GameAdmin();
            try
            {
                Page changed = site.Post(site.Get("Admin/UserManage.aspx"), "btnSubmit", new() { ["FPwd"] = "b7new", ["RePwd"] = "b7new" });
                Assert.Contains("密码成功！", changed.Html);

                // A new Site starts without the admin's cookies, so these sign-ins test the stored
                // password alone.
                Site fresh = Site.Game();
                Page old = fresh.Post(fresh.Get("Login.aspx"), "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "admin" });
                Assert.Contains("登陆失败，用户名或密码错误！", old.Html);
                Page signedIn = fresh.Post(fresh.Get("Login.aspx"), "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "b7new" });
                // A good sign-in is expected to land on /Admin/.
                Assert.Equal("/Admin/", signedIn.Url.AbsolutePath);
            }
            finally
            {
                Site.Sql(Db, "UPDATE ss_User SET FPwd = 'admin' WHERE FUser = 'admin'");
            }
        }

        [Fact]
        public void B3_SignInLandsInAdminAndLogoutEndsAtIndex()
        {
            Site site = Site.GameAdmin();
            // The admin home is a frame page that loads Welcome.aspx.
            Assert.Contains("src=\"Welcome.aspx\"", site.Get("Admin/").Html);

            Page logout = site.Get("Logout.aspx");
            // Logout is expected to end on index.htm, and that page links on to Index.aspx.
            Assert.EndsWith("/index.htm", logout.Url.AbsolutePath);
            Assert.Contains("Index.aspx", logout.Html);
            // After logout the admin area sends the same visitor to Login.aspx again, so the
            // sign-in has ended.
            Assert.EndsWith("/Login.aspx", site.Get("Admin/").Url.AbsolutePath);
        }

        [Fact]
        public void B3_WrongPasswordGivesMessage()
        {
            Site site = Site.Game();
            Page page = site.Post(site.Get("Login.aspx"), "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "wrong" });
            Assert.Contains("登陆失败，用户名或密码错误！", page.Html);
            // A failed sign-in leaves the visitor signed out.
            Assert.EndsWith("/Login.aspx", site.Get("Admin/").Url.AbsolutePath);
        }

        [Fact]
        public void B3_AdminWithoutSignInGoesToLoginAndReturnsThere()
        {
            Site site = Site.Game();
            Page login = site.Get("Admin/Welcome.aspx");
            Assert.EndsWith("/Login.aspx", login.Url.AbsolutePath);
            // ReturnUrl carries the page first asked for. The comparison ignores case because %2f
            // and %2F are both valid escapes.
            Assert.Contains("ReturnUrl=%2fAdmin%2fWelcome.aspx", login.Url.Query, StringComparison.OrdinalIgnoreCase);

            // Signing in from that login page goes back to the page first asked for, not to
            // /Admin/.
            Page back = site.Post(login, "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "admin" });
            Assert.Equal("/Admin/Welcome.aspx", back.Url.AbsolutePath);
        }
    }
}
