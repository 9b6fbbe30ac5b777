/*
 * Lets a logged-in user edit one article: the first load fills the form from the article whose id
 * is in the "aid" query string, and the button click rebuilds an Article from the form and saves
 * it. The article id travels between the two requests in the hidden field HFClassId.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ELTEFEN.BLL;
using ELTEFEN.MODEL;

public partial class Admin_zh_New_updater : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"]== null)
        {
            Response.Redirect("~/Login/Login.aspx");

        }
        // Filling only on the first request keeps the user's edits on postback from being
        // overwritten by stored values.
        if (!IsPostBack)
        {
          

           
            int NewId = Convert.ToInt32(Request.QueryString["aid"]); 
            ELTEFEN.MODEL.Article article = ArticleBLL.GetArticlebyId(NewId);
             HFClassId.Value = Convert.ToString(article.AId);
            DropDownList1.SelectedValue = Convert.ToString(article.AType.AtId);
            this.Title_Input.Text = article.ATitle;
            this.Plusher_Input.Text = article.APublisher;
            // The form shows the current time rather than the stored date, so saving replaces the
            // article's date.
            this.AddDate_Input.Text = DateTime.Now.ToString();
            this.NewReContent_Input.Text = article.ADaodu;
            this.NewContent_Input.Value = article.AContent;
            
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {

        ELTEFEN.MODEL.Article article = new ELTEFEN.MODEL.Article();
        // This id comes from the hidden field set in Page_Load.
        article.AId = Convert.ToInt32(HFClassId.Value);
        article.ATitle = this.Title_Input.Text;

        int Atype = Convert.ToInt32(DropDownList1.SelectedValue);
        article.AType = ATypeBLL.GetATypebyId(Atype);

        article.APublisher = this.Plusher_Input.Text;
        article.ADaodu = this.NewReContent_Input.Text;
        article.AAddDate = this.AddDate_Input.Text;


        article.AContent = NewContent_Input.Value;

        int flag = ArticleBLL.ModifyArticlebyId(article);
        // A positive count from the update counts as success; both branches alert and then return
        // to News.aspx.
        if (flag > 0)
        {
            lblMessage.Text = "<script>alert('修改成功！');window.location='News.aspx';</script>";
        }
        else
        {
            lblMessage.Text = "<script>alert('修改失败！');window.location='News.aspx';</script>";
        }


    }
}
