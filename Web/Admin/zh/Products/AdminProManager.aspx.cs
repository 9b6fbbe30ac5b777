/*
 * Adds a product from an admin form, and only for a session with a logged-in user. On the first
 * load the date box is filled with the current time. On submit it builds a Product from the form
 * fields and checks the uploaded file's extension. It then inserts the record through ProductBLL,
 * and only after that saves the image under up_files/pro with a timestamp name.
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

public partial class Admin_zh_Products_AdminProManager : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user"] == null)
        {
            // Redirect ends the response here, so the rest of the handler does not run without a
            // session user.
            this.Response.Redirect("~/Login/Login.aspx");
        }
        if (!IsPostBack)
        {
            // Runs only on first load, so a date the user edited survives postbacks.
            this.ProAddDate_Input.Text = DateTime.Now.ToString();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int count = ProductBLL.GetAllProduct().Count;
        // Once five or more products exist, nothing is added; the script alerts and navigates
        // away.
        if (count >= 5)
        {
            Response.Write("<script>alert('测试版本最多可以添加5条信息！购买商业版本联系QQ：10000000');window.location='http://www.vendor.example';</script>");
            return;
        }
        Product product = new Product();
        product.PContent = this.ProContent_Input.Value;
        // Convert throws on date or price text it cannot parse, before any insert.
        product.PDateTime = Convert.ToDateTime(this.ProAddDate_Input.Text);
        product.PName = this.ProLongName_Input.Text;
        product.PPrice = Convert.ToDouble(this.ProPPice_Input.Text);
        int id = Convert.ToInt32(this.DropDownList1.SelectedValue);
        product.PType = PTypeBLL.GetPTypebyId(id);

        DateTime nowtime = System.DateTime.Now;
        string savePath = Server.MapPath("~/up_files/pro");
        // This is the last dot, so "a.b.gif" yields ".gif"; a name with no dot gives -1 and is
        // rejected, and only these four exact-case extensions pass.
        int postion = this.FileUpload1.PostedFile.FileName.LastIndexOf(@".");
        string img = this.FileUpload1.PostedFile.FileName;
        if (postion < 0 || (!img.Substring(postion).Equals(".jpg") && !img.Substring(postion).Equals(".gif") && !img.Substring(postion).Equals(".JPG") && !img.Substring(postion).Equals(".GIF")))
        {
            this.lblMessage.Text = "<script>alert('文件类型必须是“jpg或gif”格式的图片！');</script>";
        }
        else
        {
            string filename = "pro_" + nowtime.ToString("yyyyMMddHHmmssfff");	 //得到当前时间组合的文件名
            // The name becomes "pro_", then 17 timestamp digits, then the original extension, such
            // as ".jpg".
            filename = filename + img.Substring(postion);
            product.PImage = filename;
            // The file is written only when the insert reports affected rows, so a failed insert
            // saves no image.
            int num = ProductBLL.AddProduct(product);
            if (num > 0)
            {
                FileUpload1.PostedFile.SaveAs(savePath + "/" + filename);
                this.lblMessage.Text = "<script>alert('添加成功！');window.location='Pro.aspx';</script>";
            }
            else
            {
                this.lblMessage.Text = "<script>alert('添加失败！');window.location='Pro.aspx';</script>";
            }
        }
    }
}
