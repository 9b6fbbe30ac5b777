/*
 * Admin page that adds a link entry with a title, a URL and an uploaded image. Button1_Click
 * checks the title and the image extension, then inserts the record through FriendBLL.AddF with a
 * generated file name. The upload is saved under ~/up_files/fre only after the insert reports
 * success. Results are placed in lblMessage as script, so they run when the page renders.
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


public class Admin_zh_SysData_FriendLinksList : System.Web.UI.Page
{
    protected GridView GridView1;
    protected ObjectDataSource ObjectDataSource1;
    protected TextBox txtAtitle;
    protected Label lblMessage;
    protected TextBox txtAurl;
    protected FileUpload FileUpload1;
    protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
    protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
    protected Button Button1;
    protected HtmlTable PostButton;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        { Response.Redirect("~/Login/Login.aspx"); }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if( txtAtitle.Text!="")
        {
        Friend friend = new Friend();
        friend.Title = txtAtitle.Text;
        friend.Url = txtAurl.Text;
        DateTime dtNow = System.DateTime.Now;
        string path = Server.MapPath("~/up_files/fre");
        int position = FileUpload1.PostedFile.FileName.LastIndexOf(".");
        string oldFileName = FileUpload1.PostedFile.FileName;
        // Only the four exact spellings .jpg, .gif, .JPG and .GIF pass. For example, "logo.Jpg"
        // gives position 4 and ".Jpg", which is refused, as is a name with no dot.
        if (position < 0 || (!oldFileName.Substring(position).Equals(".jpg") && !oldFileName.Substring(position).Equals(".gif") && !oldFileName.Substring(position).Equals(".JPG") && !oldFileName.Substring(position).Equals(".GIF")))
        {
            lblMessage.Text = "<script>alert('文件类型必须是“jpg或gif”格式的图片！');</script>";
            return;
        }
        // The name is "fre", then the 17-digit stamp yyyyMMddHHmmssfff, then the original
        // extension, so the stored name keeps nothing of the uploaded name but its extension.
        string newFileName = "fre" + dtNow.ToString("yyyyMMddHHmmssfff");
        newFileName += oldFileName.Substring(position);
        friend.Img = newFileName;
        int i = FriendBLL.AddF(friend);
        if (i > 0)
        {
            FileUpload1.PostedFile.SaveAs(path + "/" + newFileName);
            lblMessage.Text = "<script>alert('添加成功！');window.location='FriendLinksList.aspx';</script>";
        }
        else
        {
            lblMessage.Text = "<script>alert('添加失败！');window.location='FriendLinksList.aspx';</script>";
        }
        }
        else { lblMessage.Text = "提示：请输入网站名"; }
    }
}
