/*
 * Stores one user name and password row in a DataSet and writes it to config.xml. The password is
 * encrypted for the current Windows user and then Base64-encoded, so the file holds no plain text.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;


namespace onepay
{
    class User
    {
        public void SaveConfigInfo(string username, string pass)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("UserName");
            dataTable.Columns.Add("Password");
            dataSet.Tables.Add(dataTable);
            DataRow dataRow = dataSet.Tables[0].NewRow();
            dataRow["UserName"] = username;
            // Kept encrypted for the Windows user (DPAPI); Login reads it back the same way.
            dataRow["Password"] = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pass), null, DataProtectionScope.CurrentUser));
            dataSet.Tables[0].Rows.Add(dataRow);
            // The relative path resolves against the working directory, and each call replaces the
            // file with this single row.
            dataSet.WriteXml("config.xml");
        }
    }
}
