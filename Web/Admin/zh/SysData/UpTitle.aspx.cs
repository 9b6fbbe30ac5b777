/*
 * Admin form for three site settings read and written through FootBLL: a title (held in txtAurl),
 * keywords and a description. Page_Load fills the boxes from the stored values on the first
 * request. Button1_Click writes all three back in one UpdataTitle call.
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

public class Admin_zh_SysData_UpTitle : System.Web.UI.Page
{
    protected TextBox txtAurl;
    protected TextBox KeyWords;
    protected TextBox Description;
    protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
    protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
    protected Button Button1;
    protected HtmlTable PostButton;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        { Response.Redirect("~/Login/Login.aspx"); }
        // Filling the boxes only when the request is not a postback keeps the posted edits from
        // being overwritten by the stored values before Button1_Click reads them.
        if (!IsPostBack)
        {
            txtAurl.Text = FootBLL.GetTitle();
            KeyWords.Text = FootBLL.GetKeyWords();
            Description.Text = FootBLL.GetDescription();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int i = FootBLL.UpdataTitle( txtAurl.Text,KeyWords.Text,Description.Text);
        if (i > 0)
        {
            Response.Write("<script>alert('修改成功！');window.location='UpTitle.aspx';</script>");
        }
        else
        {
            Response.Write("<script>alert('修改失败！');window.location='UpTitle.aspx';</script>");
        }

    }
}
