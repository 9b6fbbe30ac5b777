/*
 * Shows one product, chosen by the num query value, on first load only, filling its image, name,
 * price and content plus a second, higher price.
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
public class banbenDetail : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Image imgpro;
    protected Label lblname;
    protected Label lbloprice;
    protected Label lblprice;
    protected Literal licount;

    protected void Page_Load(object sender, EventArgs e)
    {
     if(!IsPostBack){
      int id= Convert.ToInt32(Request.QueryString["num"]);
            Product product = ELTEFEN.BLL.ProductBLL.GetProductbyId(id);
            // The image path is built under the pro upload folder at the site root.
            imgpro.ImageUrl ="~/up_files/pro/"+ product.PImage;
            lblname.Text = product.PName;
            lblprice.Text = Convert.ToString(product.PPrice);
            // The second price is the product price times 1.5, so a price of 20 shows as 30.
            lbloprice.Text = Convert.ToString(product.PPrice * 1.5);
            licount.Text = product.PContent;
    }   
    }
}
