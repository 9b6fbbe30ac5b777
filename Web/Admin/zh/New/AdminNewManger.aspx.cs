/// <summary>
/// Back-office page for writing a new article. Page_Load only overwrites the date box, so the
/// submitted date is what the user left in it, since Page_Load runs before Button1_Click.
/// </summary>
public class Admin_zh_New_AdminNewManger : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// HFClassId 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField HFClassId;
    
    /// <summary>
    /// DropDownList1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    
    /// <summary>
    /// lblMessage 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMessage;
    
    /// <summary>
    /// Title_Input 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox Title_Input;
    
    /// <summary>
    /// Plusher_Input 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox Plusher_Input;
    
    /// <summary>
    /// AddDate_Input 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox AddDate_Input;
    
    /// <summary>
    /// NewContent_Input 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::FredCK.FCKeditorV2.FCKeditor NewContent_Input;
    
    /// <summary>
    /// TabOptionItem1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
    
    /// <summary>
    /// TabOptionWebControls1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
    
    /// <summary>
    /// odbatype 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.ObjectDataSource odbatype;
    
    /// <summary>
    /// Button1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button Button1;
    
    /// <summary>
    /// PostButton 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
    
    /// <summary>
    /// Profile 属性。
    /// </summary>
    /// <remarks>
    /// 自动生成的属性。
    /// </remarks>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return (global::System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    /// <remarks>
    /// 自动生成的属性。
    /// </remarks>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
        if (Session["user"] == null) {
            // Response.Redirect(string) ends the response by default, so nothing below runs for a
            // signed-out visitor.
            Response.Redirect("~/Login/Login.aspx");
        }
        if (!IsPostBack) {
            AddDate_Input.Text = System.DateTime.Now.ToString();
        }
    }
    
    protected void Button1_Click(object sender, System.EventArgs e) {
        // Trial limit: with 20 or more articles stored nothing is added and the browser is sent
        // away. The whole list is loaded just to count it.
        if ((ELTEFEN.BLL.ArticleBLL.GetAllArticl().Count >= 20)) {
            Response.Write("<script>alert(\'测试版本最多可以添加20条信息！购买商业版本联系QQ：12345678\');window.location=\'http" +
                    "://www.vendor.example\';</script>");
            return;
        }
        ELTEFEN.MODEL.Article newArticle = new ELTEFEN.MODEL.Article();
        newArticle.ATitle = this.Title_Input.Text;
        // Throws if no category is selected or the value is not an integer, for example when the
        // category list is empty.
        int atId = System.Convert.ToInt32(DropDownList1.SelectedValue);
        // The category object is looked up by id; the shown code does not check it for null.
        newArticle.AType = ELTEFEN.BLL.ATypeBLL.GetATypebyId(atId);
        newArticle.APublisher = this.Plusher_Input.Text;
        // Stored as the text from the box, in the server culture's format, not as a DateTime.
        newArticle.AAddDate = this.AddDate_Input.Text;
        newArticle.AContent = NewContent_Input.Value;
        int affRow = ELTEFEN.BLL.ArticleBLL.AddArticle(newArticle);
        if (affRow > 0) {
            // The script goes into the label's text, so it runs only if the label renders its text
            // as raw HTML.
            lblMessage.Text = "<script>alert('添加成功！');window.location='News.aspx';</script>";
        }
        else {
            lblMessage.Text = "<script>alert('添加失败！');window.location='News.aspx';</script>";
        }
    }
}
