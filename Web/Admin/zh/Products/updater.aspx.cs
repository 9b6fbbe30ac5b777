/*
 * Lets an admin edit one product. The first load fills the form from the product named by the pid
 * query value. The button handler rebuilds a Product from the form and either keeps the stored
 * image name or makes a new one for an uploaded jpg or gif. It saves through ProductBLL and writes
 * the uploaded file to disk only when the update returns more than zero.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_zh_Products_updater : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["user"] == null)
        {
            Response.Redirect("~/Login/Login.aspx");
        }


        if (!IsPostBack)
        {
            // A missing pid converts to 0 rather than throwing.
            int id = Convert.ToInt32(Request.QueryString["pid"]);
            ELTEFEN.MODEL.Product p = ELTEFEN.BLL.ProductBLL.GetProductbyId(id);
            // The id goes into a hidden field so Button1_Click can rebuild the same product after
            // the postback.
            HFProClassId.Value = id.ToString();
            ProContent_Input.Value = p.PContent;
            // The date box shows the current time, not the stored date, so saving writes this
            // value unless it is edited.
            ProAddDate_Input.Text = System.DateTime.Now.ToString(); 
            ProLongName_Input.Text = p.PName;
            ProPPice_Input.Text = p.PPrice.ToString();
            DropDownList1.SelectedValue = p.PType.PtId.ToString();
            // The old image name is kept here so an edit with no new upload keeps it.
            hidimage.Value = p.PImage;
           
            

        }


    }
 

    
    protected void Button1_Click(object sender, EventArgs e)
    {
        ELTEFEN.MODEL.Product p = new ELTEFEN.MODEL.Product();
        
        p.PId = Convert.ToInt32(HFProClassId.Value);
        p.PContent = ProContent_Input.Value;
        p.PDateTime = Convert.ToDateTime(ProAddDate_Input.Text);
        p.PName = ProLongName_Input.Text;
        p.PPrice = Convert.ToDouble(ProPPice_Input.Text);
        int ptid = Convert.ToInt32(DropDownList1.SelectedValue);
        p.PType = ELTEFEN.BLL.PTypeBLL.GetPTypebyId(ptid);


        string saveImg = "";//保存到数据库图片名（含后缀）
        string ImgUrl = ""; //图片保存路径


        if (FileUpload1.PostedFile.FileName == "")
        {
            saveImg = hidimage.Value;
        }
        else
        {
            //处理图片
            DateTime time = System.DateTime.Now;
            ImgUrl = Server.MapPath("~/up_files/pro");
            int location = FileUpload1.PostedFile.FileName.LastIndexOf(".");
            string ImgFile = FileUpload1.PostedFile.FileName;
            // The extension check is case-sensitive, so ".Jpg" is rejected while ".jpg" and ".JPG"
            // pass.
            if (location < 0 || (!ImgFile.Substring(location).Equals(".jpg") && !ImgFile.Substring(location).Equals(".gif")
                && !ImgFile.Substring(location).Equals(".JPG") && !ImgFile.Substring(location).Equals(".GIF")))
            {
                lblMessage.Text = "<script>alert('文件类型必须是“jpg或gif”格式的图片！');</script>";
                return;
            }
            // For example, "a.gif" becomes "pro_" plus 17 timestamp digits plus ".gif".
            saveImg = "pro_" + time.ToString("yyyyMMddHHmmssfff"); //保存到数据库图片名
            saveImg += ImgFile.Substring(location);
        }
        
        p.PImage = saveImg;
        
        int result=ELTEFEN.BLL.ProductBLL.ModifyProductbyId(p);

        if (result > 0)
        {
            // The file is written only after the database update succeeds.
            if (FileUpload1.PostedFile.FileName != "")
            {
                FileUpload1.PostedFile.SaveAs(ImgUrl + "/" + saveImg); //文件保存
            }
            lblMessage.Text = "<script>alert('修改成功！');window.location='Pro.aspx';</script>";

        }
        else
        {
            lblMessage.Text = "<script>alert('修改失败！');window.location='Pro.aspx';</script>";


        }
         
    }
  
}
