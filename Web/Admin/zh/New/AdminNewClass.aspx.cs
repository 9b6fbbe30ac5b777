/// <summary>
/// Admin page that adds article categories. Page_Load sends requests without a "user" session entry
/// to the login page. addtype_Click wraps the non-empty txtname text in a new AType and passes it
/// to ATypeBLL.AddAType. When a row is inserted, it writes a script that alerts and reloads this
/// page.
/// </summary>
public class Admin_zh_New_AdminNewClass : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.WebControls.GridView gvAType;
    protected System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.TextBox txtname;
    protected System.Web.UI.WebControls.Button addtype;
    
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
            // Redirect with a single argument ends the response, so nothing after it runs for
            // anonymous visitors.
            Response.Redirect("~/Login/Login.aspx");
        }
    }
    
    protected void addtype_Click(object sender, System.EventArgs e) {
        if (txtname.Text != "") {
            ELTEFEN.MODEL.AType typeOb = new ELTEFEN.MODEL.AType();
            typeOb.AtName = txtname.Text;
            int affRow = ELTEFEN.BLL.ATypeBLL.AddAType(typeOb);
            // A zero row count writes no script, so the page renders without any message.
            if (affRow > 0) {
                Response.Write("<script>alert('添加成功！');window.location='AdminNewClass.aspx';</script>");
            }
        }
        else {
            Response.Write("<script>alert('添加失败！');window.location='AdminNewClass.aspx';</script>");
        }
    }
}
