/*
 * MultiUserInfo carries a string code, a message and a DataInfo. DataInfo holds a token and a list
 * of UserList entries, whose shop, tenant and user fields are all strings.
 */
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class UserList
    {
        public string shopCode { get; set; }

        public string tenant_id { get; set; }

        public string tenantName { get; set; }

        public string iShopID { get; set; }

        public string mobile { get; set; }

        public string shopName { get; set; }

        public string userId { get; set; }


        public string userCode { get; set; }
    }
    public class DataInfo
    {
        public List<UserList> userList { get; set; }

        public string token { get; set; }
    }

    public class MultiUserInfo
    {
        public string code { get; set; }

        public string message { get; set; }

        public DataInfo data { get; set; }
    }
}
