/*
 * Adds an announcement from the title and link boxes for a logged-in session, sends others to the
 * login page, and refuses to save once five entries exist.
 */
using System;
using System.Web.UI;
using ELTEFEN.BLL;
using ELTEFEN.MODEL;

public partial class Admin_zh_Affiche_AddAffiche : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Counts all stored entries; at five or more it shows an alert and navigates away without
        // saving.
        if (AfficheBLL.GetAllAffiche().Count >= 5)
        {
            Response.Write("<script>alert('测试版本最多可以添加5条信息！购买商业版本联系QQ：123456789');window.location='http://www.vendor.example';</script>");
            return;
        }
        Affiche a = new Affiche();
        a.AfTitle = txtAtitle.Text;
        a.Afurl = txtAurl.Text.Trim();
        int b = AfficheBLL.AddAffiche(a);
        // Any positive result counts as success, and both outcomes go back to the manager page.
        if (b > 0)
        {
            Response.Write("<script>alert('添加成功！');window.location='AfficheManger.aspx';</script>");
            return;
        }
        Response.Write("<script>alert('添加失败！');window.location='AfficheManger.aspx';</script>");
    }
}
