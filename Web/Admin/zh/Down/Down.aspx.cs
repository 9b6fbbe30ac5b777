/*
 * Admin list of download entries. It requires a session user, sends grid row commands to edit or
 * delete, and turns type ids into type names for display.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_zh_Down_Down : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }
    }
    protected void gvdown_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The row's CommandArgument carries the entry id. "up" opens updater.aspx with that id,
        // and "del" deletes the entry, then alerts and reloads this list.
        if (e.CommandName == "up")
        {
            int did = Convert.ToInt32(e.CommandArgument);
            Response.Redirect("updater.aspx?did=" + did);
        }
        else if (e.CommandName=="del")
        {
            int did = Convert.ToInt32(e.CommandArgument);
             int affRow=ELTEFEN.BLL.DownBLL.DeleteDownByid(did);
             if (affRow > 0)
             {
                 Response.Write("<script>alert('删除成功！');window.location='Down.aspx';</script>");
             }
             else
             {
                 Response.Write("<script>alert('删除失败！');window.location='Down.aspx';</script>");
             }
        }
    }

  public string getTypenamebyid(object id)
 {
   
     // When no type is found for the id, an empty string is returned instead of a name.
     int  classid= Convert.ToInt32(id);
     ELTEFEN.MODEL.DType dtype=ELTEFEN.BLL.DTypeBLL.GetDTypebyId(classid);
     if (dtype != null)
     {
         return dtype.Dtname;
     }
     else
     {
         
        return  "";
     }
 }
}
