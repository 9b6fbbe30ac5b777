using System;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game site (jobs B1 to B7), through the served pages.
    /// </summary>
    public class GameSiteTests
    {
        [Fact]
        public void B3_SignInLandsInAdminAndLogoutEndsAtIndex()
        {
            Site site = Site.GameAdmin();
            Assert.Contains("src=\"Welcome.aspx\"", site.Get("Admin/").Html);

            Page logout = site.Get("Logout.aspx");
            Assert.EndsWith("/index.htm", logout.Url.AbsolutePath);
            Assert.Contains("Index.aspx", logout.Html);
            Assert.EndsWith("/Login.aspx", site.Get("Admin/").Url.AbsolutePath);
        }

        [Fact]
        public void B3_WrongPasswordGivesMessage()
        {
            Site site = Site.Game();
            Page page = site.Post(site.Get("Login.aspx"), "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "wrong" });
            Assert.Contains("登陆失败，用户名或密码错误！", page.Html);
            Assert.EndsWith("/Login.aspx", site.Get("Admin/").Url.AbsolutePath);
        }

        [Fact]
        public void B3_AdminWithoutSignInGoesToLoginAndReturnsThere()
        {
            Site site = Site.Game();
            Page login = site.Get("Admin/Welcome.aspx");
            Assert.EndsWith("/Login.aspx", login.Url.AbsolutePath);
            Assert.Contains("ReturnUrl=%2fAdmin%2fWelcome.aspx", login.Url.Query, StringComparison.OrdinalIgnoreCase);

            Page back = site.Post(login, "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "admin" });
            Assert.Equal("/Admin/Welcome.aspx", back.Url.AbsolutePath);
        }
    }
}
