/*
 * Sends each Product call straight to ProductDAL and returns its result unchanged. Lists come back
 * paged, limited by a count, by type, or in full, and GetALLProDT returns a DataTable.
 */
using System.Collections.Generic;
using ELTEFEN.MODEL;
using ELTEFEN.DAL;
using System.Data;

namespace ELTEFEN.BLL
{
    public static class ProductBLL
    {
        /// <summary>
        /// Unlike ArticleBLL.GetArticlebypage this takes no type id, only the two paging values.
        /// </summary>
        public static IList<Product> GetProbypage(int currentIndex, int pageSize)
        {
            return ProductDAL.GetProbypage(currentIndex, pageSize);
        }
        /// <summary>
        /// num is handed on as given; no range check is made here, so zero or negative values reach
        /// ProductDAL.
        /// </summary>
        public static IList<Product> GetNumPro(int num)
        {
            return ProductDAL.GetNumPro(num);
        }

        public static int AddProduct(Product product)
        {
            return ProductDAL.AddProduct(product);
        }
        public static int ModifyProductbyId(Product product)
        {
            return ProductDAL.ModifyProductbyId(product);
        }

        public static int DeleteProductByid(Product product)
        {
            return ProductDAL.DeleteProductByid(product);
        }

        /// <summary>
        /// Id-only delete overload.
        /// </summary>
        public static int DeleteProductByid(int id)
        {
            return ProductDAL.DeleteProductByid(id);
        }

        public static Product GetProductbyId(int id)
        {
            return ProductDAL.GetProductbyId(id);
        }

        public static IList<Product> GetAllProduct()
        {
            return ProductDAL.GetAllProduct();
        }

        public static IList<Product> GetProductByType(int typeid)
        {
            return ProductDAL.GetProductByType(typeid);
        }

        public static DataTable GetALLProDT()
        {
            return ProductDAL.GetALLProDT();
        }
    }
}
