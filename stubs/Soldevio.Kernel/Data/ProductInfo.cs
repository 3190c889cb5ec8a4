// Stand-in for the kernel's Soldevio.Data.ProductInfo: the installed product (table "Product").
using System;

namespace Soldevio.Data
{
    public class ProductInfo
    {
        public string ProductName { get; set; }
        public int ProdID { get; set; }
        public string SerialNumber { get; set; }
        public long InstallCode { get; set; }
        public DateTime StatusChangeDate { get; set; }
    }
}
