namespace velvolio
{
    partial class PrescriptionLibrary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.treePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.prescriptionTree = new System.Windows.Forms.TreeView();
            this.folderText = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.prescriptionList = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nameText = new System.Windows.Forms.TextBox();
            this.contentText = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.listPanel = new System.Windows.Forms.Panel();
            this.itemList = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.itemText = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.itemContent = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(800, 510);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPage1..6: 目录树页共用 treePanel，列表页共用 listPanel，由 openMessage 移到当前页
            // 
            this.tabPage1.Controls.Add(this.treePanel);
            this.tabPage1.Text = "中医方剂";
            this.tabPage2.Text = "个人组套";
            this.tabPage3.Controls.Add(this.listPanel);
            this.tabPage3.Text = "诊断";
            this.tabPage4.Text = "住址";
            this.tabPage5.Text = "主诉";
            this.tabPage6.Text = "病历常用语";
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.label1);
            this.treePanel.Controls.Add(this.prescriptionTree);
            this.treePanel.Controls.Add(this.folderText);
            this.treePanel.Controls.Add(this.button1);
            this.treePanel.Controls.Add(this.button2);
            this.treePanel.Controls.Add(this.button3);
            this.treePanel.Controls.Add(this.label2);
            this.treePanel.Controls.Add(this.prescriptionList);
            this.treePanel.Controls.Add(this.label3);
            this.treePanel.Controls.Add(this.nameText);
            this.treePanel.Controls.Add(this.contentText);
            this.treePanel.Controls.Add(this.button4);
            this.treePanel.Controls.Add(this.button5);
            this.treePanel.Controls.Add(this.button6);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.Name = "treePanel";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Text = "目录";
            // 
            // prescriptionTree
            // 
            this.prescriptionTree.HideSelection = false;
            this.prescriptionTree.Location = new System.Drawing.Point(10, 28);
            this.prescriptionTree.Name = "prescriptionTree";
            this.prescriptionTree.Size = new System.Drawing.Size(235, 380);
            this.prescriptionTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.PrescriptionTree_AfterSelect);
            // 
            // folderText
            // 
            this.folderText.Location = new System.Drawing.Point(10, 415);
            this.folderText.Name = "folderText";
            this.folderText.Size = new System.Drawing.Size(235, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 442);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.Text = "新增目录";
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(90, 442);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 28);
            this.button2.Text = "修改目录";
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(170, 442);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 28);
            this.button3.Text = "删除目录";
            this.button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 8);
            this.label2.Text = "处方";
            // 
            // prescriptionList
            // 
            this.prescriptionList.DisplayMember = "templateName";
            this.prescriptionList.Location = new System.Drawing.Point(255, 28);
            this.prescriptionList.Name = "prescriptionList";
            this.prescriptionList.Size = new System.Drawing.Size(200, 412);
            this.prescriptionList.SelectedIndexChanged += new System.EventHandler(this.PrescriptionList_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(465, 31);
            this.label3.Text = "处方名";
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(515, 28);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(265, 21);
            // 
            // contentText
            // 
            this.contentText.Location = new System.Drawing.Point(465, 58);
            this.contentText.Multiline = true;
            this.contentText.Name = "contentText";
            this.contentText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.contentText.Size = new System.Drawing.Size(315, 378);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(465, 442);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 28);
            this.button4.Text = "保存到此目录";
            this.button4.Click += new System.EventHandler(this.Button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(572, 442);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 28);
            this.button5.Text = "修改处方";
            this.button5.Click += new System.EventHandler(this.Button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(680, 442);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 28);
            this.button6.Text = "删除处方";
            this.button6.Click += new System.EventHandler(this.Button6_Click);
            // 
            // listPanel
            // 
            this.listPanel.Controls.Add(this.itemList);
            this.listPanel.Controls.Add(this.label4);
            this.listPanel.Controls.Add(this.itemText);
            this.listPanel.Controls.Add(this.label5);
            this.listPanel.Controls.Add(this.itemContent);
            this.listPanel.Controls.Add(this.button7);
            this.listPanel.Controls.Add(this.button8);
            this.listPanel.Controls.Add(this.button9);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Name = "listPanel";
            // 
            // itemList
            // 
            this.itemList.Location = new System.Drawing.Point(10, 10);
            this.itemList.Name = "itemList";
            this.itemList.Size = new System.Drawing.Size(300, 460);
            this.itemList.SelectedIndexChanged += new System.EventHandler(this.ItemList_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(325, 13);
            this.label4.Text = "名称";
            // 
            // itemText
            // 
            this.itemText.Location = new System.Drawing.Point(370, 10);
            this.itemText.Name = "itemText";
            this.itemText.Size = new System.Drawing.Size(410, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(325, 43);
            this.label5.Text = "内容";
            // 
            // itemContent
            // 
            this.itemContent.Location = new System.Drawing.Point(370, 40);
            this.itemContent.Multiline = true;
            this.itemContent.Name = "itemContent";
            this.itemContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.itemContent.Size = new System.Drawing.Size(410, 340);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(370, 392);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(80, 28);
            this.button7.Text = "新增";
            this.button7.Click += new System.EventHandler(this.Button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(460, 392);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(80, 28);
            this.button8.Text = "修改";
            this.button8.Click += new System.EventHandler(this.Button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(550, 392);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(80, 28);
            this.button9.Text = "删除";
            this.button9.Click += new System.EventHandler(this.Button9_Click);
            // 
            // button10
            // 
            this.button10.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button10.Location = new System.Drawing.Point(700, 514);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(90, 28);
            this.button10.Text = "关闭";
            // 
            // PrescriptionLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button10;
            this.ClientSize = new System.Drawing.Size(800, 548);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrescriptionLibrary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "常用整理";
            this.VisibleChanged += new System.EventHandler(this.PrescriptionLibrary_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.treePanel.PerformLayout();
            this.listPanel.ResumeLayout(false);
            this.listPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView prescriptionTree;
        private System.Windows.Forms.TextBox folderText;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox prescriptionList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.TextBox contentText;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Panel listPanel;
        private System.Windows.Forms.ListBox itemList;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox itemText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox itemContent;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
    }
}
