using System.Collections.Generic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The company site's back office (jobs A8 to A20), through the served pages.
    /// </summary>
    public class CompanyAdminTests
    {
        [Fact]
        public void A8_AdminSignsInOpensAdminAndChecksOut()
        {
            Site site = Site.WebAdmin();
            Page admin = site.Get("Admin/Default.aspx");
            Assert.Contains("src=\"Menu.aspx\"", admin.Html);
            Assert.Contains("src=\"Right.aspx\"", admin.Html);

            Page checkout = site.Get("Login/checkout.aspx", follow: false);
            Assert.Equal("/Default.aspx", checkout.Location.AbsolutePath);
            Assert.EndsWith("/Login/Login.aspx", site.Get("Admin/Default.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void A8_WrongPasswordGivesAlertAndNoAdminPage()
        {
            Site site = Site.Web();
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
        }
    }
}
