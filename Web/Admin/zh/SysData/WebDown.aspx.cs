/*
 * Admin editor for a block of rich text. On the first request Page_Load loads
 * FootBLL.GetFootText().Text into the FCKeditor, and Button1_Click wraps the edited value in a
 * Foot and saves it with ModifyFootText.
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

public class Admin_zh_SysData_Default : System.Web.UI.Page
{
    protected FredCK.FCKeditorV2.FCKeditor ProContent_Input;
    protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
    protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
    protected Label lblMessage;
    protected Button Button1;
    protected HtmlTable PostButton;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        { Response.Redirect("~/Login/Login.aspx"); }
        // On a postback the editor keeps the submitted value, which Button1_Click then saves.
        if (!IsPostBack)
        {
            ProContent_Input.Value = FootBLL.GetFootText().Text;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Foot foot = new Foot();
        foot.Text = ProContent_Input.Value;
        int i = FootBLL.ModifyFootText(foot);
        // A positive count from ModifyFootText is treated as success; either way the alert script
        // reloads WebDown.aspx with a fresh request.
        if (i > 0)
        {
            lblMessage.Text = "<script>alert('修改成功！');window.location='WebDown.aspx';</script>";
        }
        else
        {
            lblMessage.Text = "<script>alert('修改失败！');window.location='WebDown.aspx';</script>";
        }
    }
}
