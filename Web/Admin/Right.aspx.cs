/*
 * Renders a read-only status report for signed-in admin users. Page_Load first sends visitors
 * without a "user" session entry to the login page, and Response.Redirect ends the response there,
 * so nothing below runs for them. On the first, non-postback load it calls serverlist. That method
 * builds one HTML table with a section of server facts and a section of facts taken from the
 * current request and browser, and the result becomes the text of liInfo.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Right : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }
        // The table is built only when IsPostBack is false, so postbacks to this page do not redo
        // the work.
        if (!IsPostBack)
        {
            liInfo.Text = serverlist();
        }
    }

    /// <summary>
    /// Returns the markup as one string: a bold header row per section, then one two-column row per
    /// item, with the label cell styled table_body and the value cell styled table_none.
    /// </summary>
    private string serverlist()
    {
        string ss="<table width=\"100%\" border=\"0\" cellspacing=\"1\" cellpadding=\"3\" align=\"center\">";  //setting var as string
        System.Web.HttpBrowserCapabilities be;

        ss = ss + "<tr><td class=\"table_body\" colspan=\"2\"><strong>服务器支持</strong></td></tr>";
        // The server rows mix facts about the hosting process (machine name, runtime version, OS)
        // with IIS server variables read from the current request.
        ss = ss + "<tr><td class=\"table_body\">服务器名称：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Server.MachineName + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">服务器IP：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Request.ServerVariables["LOCAL_ADDR"] + "</td></tr>"; 
        // HtmlEncode turns characters such as < and & in the host name into entities, so they show
        // as text inside the cell.
        ss = ss + "<tr><td class=\"table_body\">服务器域名：</td><td class=\"table_none\">" + HttpUtility.HtmlEncode(System.Web.HttpContext.Current.Request.ServerVariables["SERVER_NAME"]) + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">.NET框架版本：</td><td class=\"table_none\">" + System.Environment.Version.ToString() + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">操作系统：</td><td class=\"table_none\">" + System.Environment.OSVersion.ToString() + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">IIS环境：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_SOFTWARE"] + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">服务器端口：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Request.ServerVariables["SERVER_PORT"] + "</td></tr>";
        // ScriptTimeout is the request timeout in seconds, printed as a plain number.
        ss = ss + "<tr><td class=\"table_body\">脚本超时设置：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Server.ScriptTimeout.ToString() + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">虚拟目录绝对路径：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Request.ServerVariables["APPL_PHYSICAL_PATH"] + "</td></tr>";
        ss = ss + "<tr><td class=\"table_body\">HTTPS支持：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Request.ServerVariables["HTTPS"] + "</td></tr>";
        // Counts the keys stored in the current user's own session. The value is at least 1 here,
        // because visitors without the "user" key were redirected before this ran.
        ss = ss + "<tr><td class=\"table_body\">seesion总数：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Session.Keys.Count.ToString() + "</td></tr>";

        ss=ss+"<tr><td class=\"table_body\" colspan=\"2\"><strong>本地浏览器支持</strong></td></tr>";
        // Request.Browser holds capabilities that ASP.NET works out from the request's user agent,
        // and the rows below read from it.
        be=System.Web.HttpContext.Current.Request.Browser;
        ss=ss+"<tr><td class=\"table_body\">客户端ＩＰ：</td><td class=\"table_none\">" + System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] + "</td></tr>";
        // Capability flags are booleans, so ToString prints True or False.
        ss=ss+"<tr><td class=\"table_body\">cookies支持：</td><td class=\"table_none\">" + be.Cookies.ToString() + "</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">操作系统：</td><td class=\"table_none\">" + HttpUtility.HtmlEncode(be.Platform.ToString()) + "</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">浏览器：</td><td class=\"table_none\">" + HttpUtility.HtmlEncode(be.Browser.ToString())+ "</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">浏览器版本：</td><td class=\"table_none\">" + HttpUtility.HtmlEncode(be.Version.ToString()) +"</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">VBScript：</td><td class=\"table_none\">" + be.VBScript.ToString() + "</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">ActiveX：</td><td class=\"table_none\">" + be.ActiveXControls.ToString() +"</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">JavaApplets：</td><td class=\"table_none\">" + be.JavaApplets.ToString() + "</td></tr>";
        // This is the client's raw Accept-Language header, for example "zh-CN,zh;q=0.9", encoded
        // before it is inserted.
        ss=ss+"<tr><td class=\"table_body\">语言：</td><td class=\"table_none\">" + HttpUtility.HtmlEncode(System.Web.HttpContext.Current.Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"]) + "</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">框架支持：</td><td class=\"table_none\">" + be.Frames.ToString() + "</td></tr>";
        ss=ss+"<tr><td class=\"table_body\">DOM：</td><td class=\"table_none\">" + be.MSDomVersion.ToString() + "</td></tr>";  
        
        ss = ss + "</table>";
        return ss;
    }
}
