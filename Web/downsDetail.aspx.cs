/*
 * Shows one download record chosen by the num query value. When its link button is clicked, it
 * counts the download and redirects to the file address. The click handler reads num from the
 * query string again and refetches the record rather than relying on the value stored at load.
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
public class downsDetail : System.Web.UI.Page
{
    /// <summary>
    /// Static, so one value is shared by every request to this page class.
    /// </summary>
    private static int id;
    protected Label lblname;
    protected Label lbllanguage;
    protected Label lblfilesize;
    protected Label lblsystem;
    protected Label lbldate;
    protected Label lblhit;
    protected Literal licontent;
    protected LinkButton LinkButton1;
    protected HiddenField hfurl;

    protected void Page_Load(object sender, EventArgs e)
    {
     if(!IsPostBack){
      // Convert.ToInt32 turns a missing num into 0 and throws on text that is not a number.
      id= Convert.ToInt32(Request.QueryString["num"]);
            Down down = ELTEFEN.BLL.DownBLL.GetDownbyId(id);
            lblname.Text = down.Dname;
            lbllanguage.Text = down.Dtype.Dtname;
            // The whole date part, whatever the lengths of its month and day.
            lbldate.Text = down.Daddtime.ToString("yyyy-MM-dd");
            lblfilesize.Text = down.Dfilesize;
            lblhit.Text = down.Dhit.ToString();
            lblsystem.Text = down.Dsystem;
            hfurl.Value = down.Downurl;
            licontent.Text = down.Dcontent;
    }   
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        int num = Convert.ToInt32(Request.QueryString["num"]);
        Down down = ELTEFEN.BLL.DownBLL.GetDownbyId(num);
        // Counts the download before leaving for the file.
        ELTEFEN.BLL.DownBLL.sethit(down.Dhit + 1, down.Did);
        Response.Redirect(down.Downurl);
    }
}
