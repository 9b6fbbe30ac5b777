/*
 * Reads and writes the products table as Product objects and resolves each product's type through
 * PTypeDAL.GetPTypebyId. Writes send parameter arrays or formatted SQL to DBHelper.ExecuteCommand.
 * A single lookup uses DBHelper.GetReader. All list queries, whether paged, limited, full or by
 * type, go through GetProductByOleDb, which builds Products from a DataTable. Every query sorts by
 * pid descending, so the highest pid comes first.
 */
using ELTEFEN.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;

namespace ELTEFEN.DAL
{
    /// <summary>
    /// 产品
    /// </summary>
    public static class ProductDAL
    {
        /// <summary>
        /// 分页显示产品，每页显示pageSize条
        /// </summary>
        /// <param name="currentIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static IList<Product> GetProbypage(int currentIndex, int pageSize)
        {
            string sql;
            // First page is detected when pageSize * (currentIndex - 1) is 0, so currentIndex 1 or
            // pageSize 0 both land here and return the newest pageSize rows.
            if (pageSize * (currentIndex - 1) == 0)
            {
                sql = string.Format("select top {0} * from products order by pid desc", pageSize);
            }
            else
            {
                // Later pages exclude the top pageSize * (currentIndex - 1) pids and take the next
                // pageSize. For example, currentIndex 2 and pageSize 8 skip the 8 highest pids and
                // return ranks 9 to 16. Unlike article paging, no type filter is applied.
                sql = string.Format("SELECT TOP {0} * FROM products WHERE pid NOT IN(SELECT TOP {1} pid FROM products order by pid desc) order by pid desc", pageSize, pageSize * (currentIndex - 1));

            }            
            return GetProductByOleDb(sql);
        }
        /// <summary>
        /// 添加新的Product
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public static int AddProduct(Product product)
        {
            string sql = "INSERT INTO products(pName,pType,pDateTime,pContent,pPrice,pImage)" +
                "VALUES (@pName,@pType,@pDateTime,@pContent,@pPrice,@pImage)";
            // OleDb binds parameters by position, so this order must match the INSERT column list.
            // PType is stored only by its PtId, so it must not be null.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@pName",product.PName),
                new OleDbParameter("@pType",product.PType.PtId),
                new OleDbParameter("@pDateTime",product.PDateTime), 
                new OleDbParameter("@pContent",product.PContent),
                new OleDbParameter("@pPrice",product.PPrice), 
                new OleDbParameter("@pImage",product.PImage)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 根据Id修改Product
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public static int ModifyProductbyId(Product product)
        {
            string sql = "UPDATE products SET pName=@pName,pType=@pType,pDateTime=@pDateTime,pContent=@pContent,pPrice=@pPrice,pImage=@pImage WHERE pid = @pid";
            // @pid is last because it belongs to the WHERE clause that follows all the SET
            // columns. Reordering would write values into the wrong columns.
            OleDbParameter[] paras = new OleDbParameter[]{
                new OleDbParameter("@pName",product.PName),
                new OleDbParameter("@pType",product.PType.PtId),
                new OleDbParameter("@pDateTime",product.PDateTime),
                new OleDbParameter("@pContent",product.PContent),
                new OleDbParameter("@pPrice",product.PPrice),
                new OleDbParameter("@pImage",product.PImage),
                new OleDbParameter("@pid",product.PId)
            };
            int res = DBHelper.ExecuteCommand(sql, paras);
            return res;
        }
        /// <summary>
        /// 根据Product实例，删除数据库中Product记录
        /// </summary>
        /// <param name="product">Product参数对象</param>
        /// <returns>0否则删除失败，1则成功</returns>
        public static int DeleteProductByid(Product product)
        {
            // Only PId is read from the product, so this matches DeleteProductByid(int) with the
            // same id.
            string sql = string.Format("DELETE  FROM products where pid = {0}", product.PId);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 根据ID来删除，当无法获取实例时调用该方法
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteProductByid(int id)
        {
            string sql = string.Format("DELETE  FROM products where pid = {0}", id);
            int res = DBHelper.ExecuteCommand(sql);
            return res;
        }
        /// <summary>
        /// 获取指定编号的产品
        /// </summary>
        /// <param name="id">产品编号</param>
        /// <returns></returns>
        public static Product GetProductbyId(int id)
        {
            string sql = string.Format("select * from products where pid = {0}", id);
            using (OleDbDataReader reader = DBHelper.GetReader(sql))            
            {
                if (reader.Read())
                {
                    Product product = new Product();
                    product.PId = (int)reader["pId"];
                    product.PName = (string)reader["pName"];
                    // The type id is kept in a local so that the type can be resolved after the
                    // reader is closed.
                    int ptype = (int)reader["pType"];
                    // pDateTime is unboxed straight to DateTime, so the column must hold a date
                    // value. DBNull throws InvalidCastException.
                    product.PDateTime = (DateTime)reader["pDateTime"];
                    product.PContent = (string)reader["pContent"];
                    product.PPrice = Convert.ToDouble(reader["pPrice"]);
                    product.PImage = (string)reader["pImage"];
                    // The reader is closed before PTypeDAL.GetPTypebyId runs its own query, so the
                    // two readers are never open together.
                    reader.Close();
                    product.PType = PTypeDAL.GetPTypebyId(ptype);
                    return product;
                }
                else
                {
                    reader.Close();
                    // No row with this pid gives null rather than an empty Product.
                    return null;
                }
            }
            
        }
        /// <summary>
        /// 获取所有产品信息
        /// </summary>
        /// <returns></returns>
        public static IList<Product> GetAllProduct()
        {
            string sql= "select * from products order by pid desc";
            return GetProductByOleDb(sql);
        }
        /// <summary>
        /// 获取指定数量的数据集合
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static IList<Product> GetNumPro(int num)
        {
            // This returns the same rows as the first page of GetProbypage with pageSize set to
            // num.
            string sql = string.Format("select top {0} * from products order by pid desc",num);
            return GetProductByOleDb(sql);
        }
        /// <summary>
        /// 根据产品类型获取产品信息
        /// </summary>
        /// <param name="typeid">产品类型编号</param>
        /// <returns></returns>
        public static IList<Product> GetProductByType(int typeid)
        {
            // pType stores the type's id, so typeid is compared against that id.
            string sql = string.Format("select * from products where pType ={0} order by pid desc",typeid);
            return GetProductByOleDb(sql);
        }
        /// <summary>
        /// 获取所有的DataTable信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetALLProDT()
        {
            string sql = "select * from products order by pid desc ";
            // Returns the raw table with the database's column names. pType is left as an id and
            // not resolved to a type object.
            DataTable dt = DBHelper.GetDataSet(sql);
            return dt;
        }

        /// <summary>
        /// 根据sql查询语句，返回Product列表
        /// </summary>
        /// <param name="OleDb">Sql数据库查询语句</param>
        /// <returns>返回Product列表</returns>
        private static IList<Product> GetProductByOleDb(string OleDb)
        {
            List<Product> products = new List<Product>();
            using (DataTable dt = DBHelper.GetDataSet(OleDb))
            {                
                foreach (DataRow row in dt.Rows)
                {
                    Product product = new Product();
                    product.PId = (int)row["pId"];
                    product.PName = (string)row["pName"];
                    int ptype = (int)row["pType"];
                    product.PDateTime = (DateTime)row["pDateTime"];
                    product.PContent = (string)row["pContent"];
                    product.PPrice = Convert.ToDouble(row["pPrice"]);
                    product.PImage = (string)row["pImage"];
                    // Each row triggers one more query through PTypeDAL, so n products cost n + 1
                    // queries. A type id with no match leaves whatever value that method returns
                    // for a missing row.
                    product.PType = PTypeDAL.GetPTypebyId(ptype);
                    products.Add(product);
                }                
                // Returning inside the using still disposes the table. The products keep their
                // copied values, so the list remains usable.
                return products;
            }
        }        
    }
}
