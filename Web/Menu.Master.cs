/*
 * On each load of a page using this master, sets the title and appends keywords and description
 * meta tags to its head, all from FootBLL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELTEFEN.BLL;

public partial class MasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Page.Header exists only when the markup's head element has runat="server".
        Page.Header.Title = FootBLL.GetTitle();
        HtmlMeta h1 = new HtmlMeta();
        HtmlMeta h2 = new HtmlMeta();
        h1.Name = "Keywords";
        h1.Content = FootBLL.GetKeyWords();
        h2.Name = "description";
        h2.Content = FootBLL.GetDescription();
        Page.Header.Controls.Add(h1);
        Page.Header.Controls.Add(h2);
    }
}
