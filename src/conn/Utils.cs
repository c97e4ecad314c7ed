/*
 * Moves grid data into a spreadsheet in two steps: ToDataTable copies a DataGridView into a
 * DataTable with one column per grid column, and ExportExcel writes such a table through EPPlus to
 * a new .xlsx file on the desktop and returns its path.
 */
using OfficeOpenXml;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace velvolio.conn
{
    public static class Utils
    {
        /// <summary>
        /// DataGridView 转为DataTable
        /// </summary>
        /// <param name="dataGridView">数据表格</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static DataTable ToDataTable(this DataGridView dataGridView, string tableName = null)
        {
            DataGridView gridView = dataGridView;
            DataTable dt = new DataTable(tableName);

            for (int count = 0; count < gridView.Columns.Count; count++)
            {
                dt.Columns.Add(gridView.Columns[count].Name);
            }

            // Rows includes the grid's new-row placeholder when the grid allows adding rows, so
            // that row is copied too.
            foreach (DataGridViewRow item in gridView.Rows)
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    // Cell values are copied as they are; a DataRow takes DBNull for an empty cell.
                    dr[i] = item.Cells[i].Value ?? DBNull.Value;
                }

                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Writes the table to one sheet of a new .xlsx, headers in row 1 and data from row 2, and
        /// returns the full path; the caller's table is renamed to Sheet1.
        /// </summary>
        public static string ExportExcel(DataTable dt)
        {
            dt.TableName = "Sheet1";
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
            //桌面文件夹可能还不存在（如 Debian 下的 Mono）
            Directory.CreateDirectory(path);
            // The name is the local time as year-month-day-hour-minute-second, and FileMode.Create
            // overwrites a file from an export in the same second.
            string FileName = path + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".xlsx";
            FileStream fs = new FileStream(FileName, FileMode.Create);
            ExcelPackage package = new ExcelPackage(fs);
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(dt.TableName);
            int startRowIndex = 1;
            int startColIndex = 1;

            //写入列名
            for (int col = 0; col < dt.Columns.Count; col++)
            {
                worksheet.Cells[startRowIndex, startColIndex + col].Value = dt.Columns[col].ColumnName;
                // AutoFit runs while only the header is in the column, so widths follow the column
                // names.
                worksheet.Column(startColIndex + col).AutoFit();
            }
            startRowIndex++;
            //写入表格
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    // Every value is written as its ToString text, so numbers and dates land as
                    // strings and DBNull as an empty string.
                    worksheet.Cells[startRowIndex + row, startColIndex + col].Value = dt.Rows[row][col].ToString();
                }
                worksheet.Row(startRowIndex + row).CustomHeight = true;
            }
            worksheet.Cells.Style.Font.Name = "Arial";
            //垂直居中
            worksheet.Cells.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            //水平居中
            worksheet.Cells.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            //不自动换行
            worksheet.Cells.Style.WrapText = false;
            //设置列类型
            worksheet.Cells.Style.Numberformat.Format = "@";
            package.Save();
            fs.Close();
            fs.Dispose();
            package.Dispose();
            return FileName;
        }

    }
}
