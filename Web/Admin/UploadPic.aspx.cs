/*
 * Saves an uploaded .jpg or .gif picture under ~/up_files/pic after the same session check as the
 * other admin pages. The click handler checks the extension and names the file from the current
 * time. It then shows either an alert script or the saved file's URL in lblMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class UploadPic : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }
    }
    protected void UpPicBt_Click(object sender, EventArgs e)
    {
        DateTime time = DateTime.Now;
        // LastIndexOf finds the final dot, so "a.b.gif" yields ".gif". A result of -1 means there
        // is no dot, and the position < 0 test comes first so Substring never receives -1.
        int position = FileUpload1.PostedFile.FileName.LastIndexOf(".");
        string picFile = FileUpload1.PostedFile.FileName;
        // The same extensions as the other picture uploads: .jpg, .gif, .JPG and .GIF.
        if (position < 0 || (!picFile.Substring(position).Equals(".jpg") && !picFile.Substring(position).Equals(".gif")
            && !picFile.Substring(position).Equals(".JPG") && !picFile.Substring(position).Equals(".GIF")))
        {
            // The label text is a script block, so the browser shows an alert; the return skips
            // the save.
            lblMessage.Text = "<script>alert('文件类型必须是“jpg或gif”格式的图片！');</script>";
            return;
        }
        // The name keeps only the original extension: "pic_", then a 17-digit timestamp to the
        // millisecond, then for example ".gif".
        string picName = "pic_" + time.ToString("yyyyMMddHHmmssfff") + picFile.Substring(position);
        FileUpload1.PostedFile.SaveAs(Server.MapPath("~/up_files/pic") + "/" + picName);
        // ResolveUrl expands ~ to the application's path, so the label shows a URL the browser can
        // load.
        lblMessage.Text = ResolveUrl("~/up_files/pic/" + picName);
    }
}
