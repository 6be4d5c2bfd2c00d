/*
 * Saves SQL Server login details as one connection string in the registry under
 * HKEY_CURRENT_USER\software\keyName, and reads it back either whole or as a short
 * "host,port,database" summary. Generate must run first for a key; until then both readers return
 * an empty string.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace ConnectionSrt
{
    public class Operation
    {
        /// <summary>
        /// 保存连接
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="port">端口</param>
        /// <param name="dbName">数据库名</param>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="keyName">保存注册表节点</param>
        public static void Generate(string ip, string port, string dbName, string username, string password, string keyName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // SQL Server takes the port after a comma in Data Source, so "host" and "1433" become
            // "host,1433".
            builder.DataSource = ip.Trim() + "," + port.Trim();
            // DBMSSOCN selects the TCP/IP network library.
            builder.NetworkLibrary = "DBMSSOCN";
            builder.InitialCatalog = dbName.Trim();
            builder.UserID = username.Trim();
            builder.Password = password.Trim();
            string connection = builder.ConnectionString;

            // CreateSubKey opens the key or creates it, and SetValue replaces any string saved
            // earlier.
            RegistryKey rok = Registry.CurrentUser.CreateSubKey("software\\" + keyName);
            rok.SetValue("ConnectionString", connection);
            rok.Close();
        }

        /// <summary>
        /// 获取连接
        /// </summary>
        /// <param name="keyName">注册表节点</param>
        /// <returns></returns>
        public static string CallConnection(string keyName)
        {
            string connection = string.Empty;
            // Opening with CreateSubKey creates an empty key when none exists, so a first read
            // returns empty instead of failing.
            RegistryKey rok = Registry.CurrentUser.CreateSubKey("software\\" + keyName);
            object objServer = rok.GetValue("ConnectionString");
            if (objServer == null)
                return connection;

            connection = rok.GetValue("ConnectionString").ToString();

            return connection;
        }

        /// <summary>
        /// 加载连接参数
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns>格式： "IP,Port,DBName"</returns>
        public static string CallParameters(string keyName)
        {
            RegistryKey rok = Registry.CurrentUser.CreateSubKey("software\\" + keyName);
            object objServer = rok.GetValue("ConnectionString");
            if (objServer == null)
                return string.Empty;
            string parameters = string.Empty;
            // Takes Data Source from the first segment and Initial Catalog from the third,
            // skipping the second; "Data Source=host,1433;…;Initial Catalog=Sales;…" yields
            // "host,1433,Sales".
            string[] configs = rok.GetValue("ConnectionString").ToString().Split(';');
            int index = 0;
            foreach (var config in configs)
            {
                // Data Source=IP,Port
                if (index == 0)
                {
                    var ipPort = config.Split(',');
                    parameters += ipPort[0].Replace("Data Source=", "") + ",";
                    parameters += ipPort[1] + ",";
                }
                // Initial Catalog=DBName
                if (index == 2)
                {
                    // No comma is appended here, so the result ends with the database name.
                    parameters += config.Replace("Initial Catalog=", "");
                }
                index++;
            }

            return parameters;
        }
    }
}
