/*
 * Admin editor for one block of rich text. On the first request Page_Load puts
 * FootBLL.GetQQText().Text into the FCKeditor, and Button1_Click saves the edited value through
 * UpdataQQText inside a new Foot.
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

public class Admin_zh_SysData_WebQQ : System.Web.UI.Page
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
        if (!IsPostBack)
        {
            ProContent_Input.Value = FootBLL.GetQQText().Text;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The posted editor value is used as is, with no check for empty content.
        Foot foot = new Foot();
        foot.Text = ProContent_Input.Value;
        int i = FootBLL.UpdataQQText(foot);
        // Any count above zero is shown as success, and zero or less shows the failure alert; both
        // reload WebQQ.aspx.
        if (i > 0)
        {
            lblMessage.Text = "<script>alert('修改成功！');window.location='WebQQ.aspx';</script>";
        }
        else
        {
            lblMessage.Text = "<script>alert('修改失败！');window.location='WebQQ.aspx';</script>";
        }
    }
}
