/*
 * Edits the HTML of the [text] row with FID 2, the content the product page shows. First load
 * fills FCKeditor3 from FText; submit stores the editor value, with null saved as empty, and
 * answers with an alert script that reloads the page.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MirNet.Admin
{
    public class ArticleEdit2 : MirNet.UI.BasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HtmlAnchor aPreview;
        protected FredCK.FCKeditorV2.FCKeditor FCKeditor3;
        protected Button btnSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                FCKeditor3.Value = dp.ExecuteScalar("SELECT Ftext FROM [text] WHERE FID = 2").ToString();

            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // The update returns the affected-row count, so 0 (no row with FID 2) picks the
            // failure alert.
            int b = dp.ExecuteNonQuery("UPDATE [text] SET FText = ? WHERE FID = 2",
                new OleDbParameter("FText", FCKeditor3.Value ?? ""));

            if (b > 0)
            {
                Response.Write("<script>alert('数据已提交！');location.href='ArticleEdit2.aspx'</script>");
            }
            else
            {
                Response.Write("<script>alert('数据失败！');location.href='ArticleEdit2.aspx'</script>");
            }
        }
    }
}
