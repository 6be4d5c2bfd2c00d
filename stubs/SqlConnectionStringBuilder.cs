// 替身：Mono 的 SqlConnectionStringBuilder 未实现 NetworkLibrary 的 setter（抛 NotImplementedException），
// 故非 Windows 下编入此类，只含 Operation 调用的成员；引号与拼接由 DbConnectionStringBuilder 完成。
using System.Data.Common;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Setters only, unlike the real class.
    /// </summary>
    internal class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { set { this["Data Source"] = value; } }

        public string NetworkLibrary { set { this["Network Library"] = value; } }

        public string InitialCatalog { set { this["Initial Catalog"] = value; } }

        public string UserID { set { this["User ID"] = value; } }

        public string Password { set { this["Password"] = value; } }
    }
}
