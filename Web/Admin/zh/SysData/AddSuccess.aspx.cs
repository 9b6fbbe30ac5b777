/*
 * Admin page that adds a record with a title and a URL through SuccessBLL.AddS. Page_Load turns
 * away requests that have no "user" session entry. Button1_Click builds a Success from the two
 * text boxes and reports the outcome with a script alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ELTEFEN.BLL;
using ELTEFEN.MODEL;

public class Admin_zh_SysData_AddSuccess : System.Web.UI.Page
{
    protected GridView GridView1;
    protected ObjectDataSource ObjectDataSource1;
    protected TextBox txtAtitle;
    protected TextBox txtAurl;
    protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
    protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
    protected Button Button1;
    protected HtmlTable PostButton;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect ends the request here, so no handler runs for a visitor without a
        // session.
        if (Session["user"] == null)
        { Response.Redirect("~/Login/Login.aspx"); }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only an exactly empty title is refused, so a title of spaces passes; the title is stored
        // untrimmed while the URL is trimmed.
        if (txtAtitle.Text != "")
        {
            Success success = new Success();
            success.Title = txtAtitle.Text;
            success.Url = txtAurl.Text.Trim();
            int i = SuccessBLL.AddS(success);
            if (i > 0)
            {
                Response.Write("<script>alert('添加成功！');window.location='AddSuccess.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('添加失败！');window.location='AddSuccess.aspx';</script>");
            }
        }
        else { Response.Write("<script>alert('站名不能为空！');window.location='AddSuccess.aspx';</script>"); }

    }
}
