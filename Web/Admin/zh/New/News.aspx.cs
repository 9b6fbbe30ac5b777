/// <summary>
/// Article list page for admins. Page_Load sends requests without a "user" session entry to the
/// login page. gvaticle_RowCommand reads each row command's argument as an article id. It then
/// either redirects to updater.aspx or deletes through ArticleBLL, alerts and reloads.
/// getTypenamebyid turns a category id into its name for display.
/// </summary>
public class Admin_zh_New_News : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.WebControls.ObjectDataSource odbatitcle;
    protected System.Web.UI.WebControls.GridView gvaticle;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    /// <remarks>
    /// 自动生成的属性。
    /// </remarks>
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
        if (Session["user"] == null) {
            Response.Redirect("~/Login/Login.aspx");
        }
    }
    
    protected void gvaticle_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e) {
        if (e.CommandName == "up") {
            // CommandArgument must hold an integer id, and Convert.ToInt32 throws on any other
            // text; for example, "7" leads to updater.aspx?aid=7.
            int aid = System.Convert.ToInt32(e.CommandArgument);
            Response.Redirect("updater.aspx?aid=" + aid);
        }
        else {
            // Commands other than "up" and "del" do nothing.
            if (e.CommandName == "del") {
                int aid = System.Convert.ToInt32(e.CommandArgument);
                int affRow = ELTEFEN.BLL.ArticleBLL.DeleteArticleByid(aid);
                // A positive row count means the article was removed; otherwise the failure alert
                // runs, and both reload News.aspx.
                if (affRow > 0) {
                    Response.Write("<script>alert('删除成功！');window.location='News.aspx';</script>");
                }
                else {
                    Response.Write("<script>alert('删除失败！');window.location='News.aspx';</script>");
                }
            }
        }
    }
    
    public string getTypenamebyid(object id) {
        int atId = System.Convert.ToInt32(id);
        ELTEFEN.MODEL.AType at = ELTEFEN.BLL.ATypeBLL.GetATypebyId(atId);
        if (at != null) {
            return at.AtName;
        }
        // An unknown id yields an empty string, so callers get blank text rather than null.
        return "";
    }
}
