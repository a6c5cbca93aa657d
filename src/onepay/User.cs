using System.Data;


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
            dataRow["Password"] = pass;
            dataSet.Tables[0].Rows.Add(dataRow);
            dataSet.WriteXml("config.xml");
        }
    }
}
