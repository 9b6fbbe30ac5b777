/*
 * Lets a logged-in user edit one download record. The first GET fills the form from the record
 * named by the "did" query value. The upload button stores a file and fills the URL and size
 * boxes, and the save button rebuilds the record from the form and writes it back. The record id
 * is carried between requests in HFClassID, so saving relies on that first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ELTEFEN.MODEL;
using ELTEFEN.BLL;

public partial class Admin_zh_Down_updater : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the presence of the "user" session value is checked.
        if(Session["user"]==null)
        {
            Response.Redirect("~/Login/Login.aspx");//如果唔登陆则跳转至登陆页面
        }
        // Postbacks skip this reload so the user's edits are not overwritten by stored values.
        if (!IsPostBack)//如果是第一次访问页面
        {
            //获取上一个页面传过来的id--从QueryString中获取
            int id = Convert.ToInt32(Request.QueryString["did"]);
            Down d = DownBLL.GetDownbyId(id);
            AddDate_Input.Text = d.Daddtime.ToString();
            DContent_Input.Value = d.Dcontent;
            FileSize_Input.Text = d.Dfilesize;
            Hits_Input.Text = d.Dhit.ToString();
            DName_Input.Text = d.Dname;
            Url_Input.Text = d.Downurl;
            DSystem_Input.Text = d.Dsystem;
            HFClassID.Value = id.ToString();
            DropDownList1.SelectedValue = d.Dtype.Dtid.ToString();
        }
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The drop-down value is the type id, which is turned into the full type object further
        // down.
        int theType = Convert.ToInt32(DropDownList1.SelectedValue);

        Down d = new Down();
        d.Daddtime = Convert.ToDateTime(AddDate_Input.Text);
        d.Dcontent = DContent_Input.Value;
        d.Dfilesize = FileSize_Input.Text;
        d.Dhit = Convert.ToInt32(Hits_Input.Text);
        d.Dname= DName_Input.Text;
        d.Dsystem = DSystem_Input.Text;
        d.Dtype = DTypeBLL.GetDTypebyId(theType);
        d.Did = Convert.ToInt32(HFClassID.Value);
        d.Downurl = Url_Input.Text;
        // A positive count means success; both branches send the browser back to Down.aspx.
        int rn = DownBLL.ModifyDownbyId(d);
        if (rn > 0)
        {
            Response.Write("<script>alert('修改成功！');window.location='Down.aspx';</script>");
        }
        else
        {
            Response.Write("<script>alert('修改失败！');window.location='Down.aspx';</script>");
        }
    }
    
    //上传文件
    protected void Button2_Click(object sender, EventArgs e)
    {
        if (FileUpload1.HasFile)
        {
            //获取系统时间
            DateTime time = DateTime.Now;
            int filelength=FileUpload1.PostedFile.ContentLength;
            int position = FileUpload1.PostedFile.FileName.LastIndexOf(".");//返回上传文件扩展名的位置
            string fileName = FileUpload1.PostedFile.FileName;
            // The text from the last dot is trimmed, lower-cased and looked up in another page
            // class's block list, so ".ASPX " is matched as ".aspx".
            if (position >= 0 && Array.IndexOf(Admin_zh_Down_AdminDownManger.ScriptExtensions, fileName.Substring(position).Trim().ToLower()) >= 0)
            {
                Label2.Text = "<script>alert('不能上传该类型的文件！');</script>";
                return;
            }
            string name="df_"+time.ToString("yyyyMMddHHmmssfff");
            // The name is "df_" plus the time to the millisecond, with the uploaded file's
            // extension kept, or none if its name has no dot.
            string newname = name + (position >= 0 ? fileName.Substring(position) : "");//newname最终的文件名
            FileUpload1.PostedFile.SaveAs(Server.MapPath("~/up_files/down") + "/" + newname);
            Url_Input.Text = "~/up_files/down/" + newname;
            // Integer division rounds down, so 1500 bytes shows as "1KB" and anything under 1024
            // bytes as "0KB".
            FileSize_Input.Text = (filelength / 1024).ToString()+"KB";
            Label2.Text = "上传成功！";

        }
        else
        {
            Label2.Text = "<script>alert('上传失败！');window.location='Down.aspx';</script>";
        }

    }
}
