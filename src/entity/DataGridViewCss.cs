/*
 * Applies one fixed look to whatever DataGridView is passed in: read-only cells, full-row
 * selection, columns filling the width, a blue-tinted raised header and alternating row shading.
 * The two fonts are static, so every grid styled here shares the same two Font instances.
 */
using System.Drawing;
using System.Windows.Forms;
namespace velvolio.entity
{
    public class DataGridViewCss
    {
        /// <summary>
        /// Charset 134 selects the GB2312 Chinese character set for this font.
        /// </summary>
        private static readonly Font headft = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
        private static readonly Font rowsft = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
        public static void dataGridView(DataGridView dataGridView)
        {
            dataGridView.ReadOnly = true;//禁止编辑
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止表头大小调整
            dataGridView.ColumnHeadersHeight = 28;//表头行高
            dataGridView.AllowUserToResizeRows = false;//禁止用户改变行高 
            // Without this, the system visual style draws the headers and the header BackColor and
            // ForeColor set below have no effect.
            dataGridView.EnableHeadersVisualStyles = false;//使用自定义表头（必须）
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//表头文字居中 
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(255, 197, 215, 236);//表头背景色（关键）
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;//表头文字颜色
            dataGridView.ColumnHeadersDefaultCellStyle.Font = headft; 
            dataGridView.Font = rowsft;//表体文字类型、字号
            // Column widths are recomputed to fill the visible area, so Width values a caller sets
            // on columns will not hold.
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//自动调整全部列的宽度以填充控件显示区域 
            dataGridView.BackgroundColor = Color.White;//背景色 
            dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;//外边框样式
            dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;//表头的凸起
            dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;//行头的凸起
            dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;//单元格的凸起
            dataGridView.RowsDefaultCellStyle.BackColor = Color.White;//行底色 
            // Applies to rows at index 1, 3, 5 and so on; rows 0, 2, 4 keep the white set above.
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 234, 241, 249);//奇偶行底色效果，偶数行蓝色
            // Same color as the header background, so grid lines match the header.
            dataGridView.GridColor = Color.FromArgb(255, 197, 215, 236);//表格边框线颜色 
            dataGridView.RowHeadersVisible = false;//行表头不可见
            dataGridView.AllowUserToAddRows = false;//禁止自动添加一空行
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;//禁止表体列头换行
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//表格整行选中
        }
    }
}
