/*
 * Shows one cashier's bills from the payment server in a read-only grid and exports them to an
 * Excel file. When the form loads, Inquiries_Load posts a query using the stored token and cashier
 * id and binds the reply's data to the grid as Order objects. The export button then copies
 * whatever the grid holds into a new worksheet, so an export contains only rows that loading put
 * there.
 */
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace onepay
{
    public class Inquiries : Form
    {
        /// <summary>
        /// Session token passed to every Post; both it and cashid are set once in the constructor,
        /// before Load can fire.
        /// </summary>
        private string token;
        private string cashid;
        private Panel panel1;
        private Button Btn_export;
        private DataGridView dataGridView1;
        private EvlaniaTool evlaniaTool = new EvlaniaTool();

        public Inquiries(string thusertoken, string cashierid)
        {
            InitializeComponent();
            token = thusertoken;
            cashid = cashierid;
        }

        private void Inquiries_Load(object sender, EventArgs e)
        {
            this.Text = evlaniaTool.TitleText;
            //账单查询
            string act = "appdetail.querydetail";
            // Two JSON members without enclosing braces, e.g. for cashier id 1001:
            // "_savetype":"collectionquery","cashierid":"1001".
            string qJson = "\"_savetype\":\"collectionquery\"," + "\"cashierid\":\"" + cashid + "\"";
            try
            {
                string result = evlaniaTool.Post(act, qJson, token);
                JObject jo = (JObject)JsonConvert.DeserializeObject(result);
                // "rs" is the success flag; when it is false, "msg" holds the text to show.
                if (Convert.ToBoolean(jo["rs"]))
                {
                    // The grid generates its columns from Order's properties.
                    List<Order> orders = JsonConvert.DeserializeObject<List<Order>>(jo["data"].ToString());
                    dataGridView1.DataSource = orders;
                }
                else
                {
                    MessageBox.Show(jo["msg"].ToString());
                }
            }
            catch
            {
                // Any exception in the block lands here, including a reply that isn't JSON or has
                // no "data", not only a network failure.
                MessageBox.Show("请检查网络状态");
            }
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_export_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel文件|*.xls";
            // The yyyyMMddHHmmss timestamp gives each export a new default name, down to the
            // second.
            saveFileDialog.FileName = "账单" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExportExcel(saveFileDialog.FileName);
                MessageBox.Show("导出成功");
            }
        }
        /// <summary>
        /// 把账单表格写入Excel文件，第一行为表头
        /// </summary>
        /// <param name="file"></param>
        private void ExportExcel(string file)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Workbook workbook = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            Worksheet worksheet = (Worksheet)workbook.Worksheets[1];
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Row 1 holds the headers and Excel counts from 1, so grid column i goes to sheet
                // column i + 1.
                worksheet.Cells[1, i + 1] = dataGridView1.Columns[i].HeaderText;
            }
            // AllowUserToAddRows is false, so the grid has no blank new-row entry and every row is
            // data; grid row 0 goes to sheet row 2.
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    worksheet.Cells[r + 2, i + 1] = dataGridView1.Rows[r].Cells[i].Value;
                }
            }
            // Marking the workbook as saved keeps Quit from asking to save it; SaveCopyAs has
            // already written the file.
            workbook.Saved = true;
            workbook.SaveCopyAs(file);
            excel.Quit();
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_export = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn_export);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 48);
            this.panel1.TabIndex = 0;
            // 
            // Btn_export
            // 
            this.Btn_export.BackgroundImage = global::onepay.Properties.Resources.未标题_2;
            this.Btn_export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_export.FlatAppearance.BorderSize = 0;
            this.Btn_export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_export.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_export.ForeColor = System.Drawing.Color.White;
            this.Btn_export.Location = new System.Drawing.Point(12, 8);
            this.Btn_export.Name = "Btn_export";
            this.Btn_export.Size = new System.Drawing.Size(120, 32);
            this.Btn_export.TabIndex = 0;
            this.Btn_export.Text = "导出Excel";
            this.Btn_export.UseVisualStyleBackColor = true;
            this.Btn_export.Click += new System.EventHandler(this.Btn_export_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 48);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(800, 402);
            this.dataGridView1.TabIndex = 1;
            // 
            // Inquiries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Inquiries";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Inquiries_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
