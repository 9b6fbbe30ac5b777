/*
 * Lists products for logged-in users and handles two row commands. "up" redirects to updater.aspx
 * with the product id. "del" deletes the product and reloads this page with an alert.
 * getTypenamebyid turns a type id into its display name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_zh_Products_Pro : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            this.Response.Redirect("~/Login/Login.aspx");
        }

    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // For both commands, CommandArgument carries the product id.
        if (e.CommandName == "up")
        {
            int id = Convert.ToInt32(e.CommandArgument);
            Response.Redirect("updater.aspx?pid="+id);
        }
        else if (e.CommandName == "del")
        {
            int id = Convert.ToInt32(e.CommandArgument);
            int num = ELTEFEN.BLL.ProductBLL.DeleteProductByid(id);
            // num is the count returned by the delete; either way the script reloads Pro.aspx.
            if (num > 0)
            {
                Response.Write("<script>alert('删除成功！');window.location='Pro.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('删除失败！');window.location='Pro.aspx';</script>");
            }
        }
    }
    /// <summary>
    /// Takes an object so a bound value can be passed straight in; it looks up the type by id.
    /// </summary>
    public string getTypenamebyid(object id)
    {
        int typeid = Convert.ToInt32(id);
        ELTEFEN.MODEL.PType type = ELTEFEN.BLL.PTypeBLL.GetPTypebyId(typeid);
        if (type != null)
        {
            return type.PtName;
        }
        // When no type exists for the id, an empty string is shown instead of a name.
        return "";
    }
}
