/*
 * Lets a logged-in admin upload a download file and then save a new download record. The upload
 * button stores the file under ~/up_files/down with a timestamped name and fills the URL and size
 * boxes. The save button then reads those boxes, together with the other inputs, to build a Down
 * model that it hands to DownBLL.AddDown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_zh_Down_AdminDownManger : System.Web.UI.Page
{
    /// <summary>
    /// 服务器会当作脚本执行的扩展名，这类文件不能上传到网站目录下
    /// </summary>
    public static readonly string[] ScriptExtensions = { ".aspx", ".asp", ".asa", ".asmx", ".ashx", ".axd", ".cer", ".config", ".php", ".rem", ".soap", ".svc" };

    /// <summary>
    /// Without a session user, the single-argument Redirect ends the request here. The date box is
    /// filled only on first load, so an edited date survives postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }
        if (!IsPostBack)
        {
            AddDate_Input.Text = DateTime.Now.ToString();
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Once five or more entries exist, nothing is saved and the browser is sent to another
        // site.
        if (ELTEFEN.BLL.DownBLL.GetAllDown().Count >= 5)
        {
            Response.Write("<script>alert('测试版本最多可以添加5条信息！购买商业版本联系QQ：10000001');window.location='http://www.vendor-site.example';</script>");
            return;
        }
        // Convert throws FormatException if the date or hit fields don't parse. The type is stored
        // as the whole object looked up by the dropdown id.
        int dtid = Convert.ToInt32(DropDownList1.SelectedValue);
        ELTEFEN.MODEL.Down nmodel = new ELTEFEN.MODEL.Down();
        nmodel.Daddtime = Convert.ToDateTime(AddDate_Input.Text);
        nmodel.Dcontent = DContent_Input.Value;
        nmodel.Dfilesize = FileSize_Input.Text;
        nmodel.Dhit = Convert.ToInt32(Hits_Input.Text);
        nmodel.Dname = DName_Input.Text;
        nmodel.Dsystem = DSystem_Input.Text;
        nmodel.Dtype = ELTEFEN.BLL.DTypeBLL.GetDTypebyId(dtid);
        nmodel.Downurl = Url_Input.Text;
        int affRow = ELTEFEN.BLL.DownBLL.AddDown(nmodel);
        if (affRow > 0)
        {
            lblMessage.Text = "<script>alert('添加成功！');window.location='Down.aspx';</script>";
        }
        else
        {
            lblMessage.Text = "<script>alert('添加失败！');window.location='Down.aspx';</script>";
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        if (FileUpload1.HasFile)
        {
            DateTime dtime = DateTime.Now;
            int filesize = FileUpload1.PostedFile.ContentLength;
            int position = FileUpload1.PostedFile.FileName.LastIndexOf(".");
            string FileName = FileUpload1.PostedFile.FileName;
            // The extension after the last dot is trimmed, lowercased and checked against the
            // list. For example, "a.ASPX" gives ".aspx" and is refused. A name with no dot skips
            // the check.
            if (position >= 0 && Array.IndexOf(ScriptExtensions, FileName.Substring(position).Trim().ToLower()) >= 0)
            {
                Label2.Text = "<script>alert('不能上传该类型的文件！');</script>";
                return;
            }
            // The new name is df_ plus the time to the millisecond, followed by the original
            // extension, so the client's name is never used on disk.
            string newFileName = "df_" + dtime.ToString("yyyyMMddHHmmssfff");
            newFileName = newFileName + (position >= 0 ? FileName.Substring(position) : "");
            FileUpload1.PostedFile.SaveAs(Server.MapPath(@"~/up_files/down") + "/" + newFileName);
            Url_Input.Text = "~/up_files/down/" + newFileName;
            // Integer division rounds down, so 1500 bytes shows as 1KB and anything under 1024
            // bytes shows as 0KB.
            FileSize_Input.Text = (filesize / 1024).ToString()+"KB";
            Label2.Text = "上传成功！";
        }
        else
        {
            Label2.Text = "<script>alert('上传失败！');window.location='Down.aspx';</script>";
             
        }   
    }
}
