/*
 * Main prescription-writing form. On load it colours the layout, sets up the grids and builds the
 * category buttons in groupBox1, four per row. Clicking 中医方剂 or 个人组套 swaps the medicine grid for a
 * tree. Folders come from prescriptionTree rows and saved prescriptions from prescriptions rows,
 * hung under them as leaves named "内容". Double-clicking a leaf reads that prescription on a worker
 * task, then back on the UI thread appends its medicines to yclist and its text to Rptext. The
 * handlers share state through butid, categoryIDTree, userCategoryID and drugTypeID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using velvolio.entity;

using velvolio.utils;
using velvolio.conn;
using velvolio.page;
namespace velvolio
{
    public partial class index : Form
    {
        /// <summary>
        /// Static handle to a form; the constructor assigns it, so it points at whichever index was
        /// built most recently.
        /// </summary>
        public static index index1;
        private PrescriptionLibrary prescriptionLibrary = PrescriptionLibrary.GetPress();
        /// <summary>
        /// Name of the category button last clicked: "0" for 全部西药, a userCategoryID for a category
        /// button, or the Name of one of the two tree buttons.
        /// </summary>
        public string butid = "0";
        private UserCategoryDB userCategoryDB = new UserCategoryDB();
        //个人常用药数据库操作
        private UserMedicineHouseDB userMedicineHouseDB = new UserMedicineHouseDB();
        //患者资料数据库操作
        private SickPersonDB sickPersonDB = new SickPersonDB();
        //处方记录
        private PrescriptionRecordsDB prescriptionRecordsDB = new PrescriptionRecordsDB();
        //计算费用数据库
        private CalculatePriceDB calculatePriceDB = new CalculatePriceDB();
        //个人语言数据库
        private UserOrdinaryLanguageDB userOrdinaryLanguageDB = new UserOrdinaryLanguageDB();
        //诊断模板
        private UserDiseaseTemplateDB userDiseaseTemplateDB = new UserDiseaseTemplateDB();
        //处方诊断 主诉模板
        private UserRecordComplainDB userRecordComplainDB = new UserRecordComplainDB();
        private SyncRecordingDB syncRecordingDB = new SyncRecordingDB();
        private UserAddressTemplteDB userAddressTemplteDB = new UserAddressTemplteDB();
        private UserDiagnosisDB userDiagnosisDB = new UserDiagnosisDB();
        //个人常用药绑定到左边的tabUserControl.aspx
        public List<UserCategory> listCategory;
        //个人药品底层数据
        private List<UserMedicineHouse> listUserMedicineHouse;
        //添加个人药品可拖拽
        Control boxName;
        //处方设置诊断模板ID
        String userDiseaseTemplateid = "";
        private string diseaseTemplateName = "";
        private bool textchange = false;
        private string UserDiseaseTemplatetableid = "";
        string prescriptionid = "";
        private string sickPersonID = "";
        /// <summary>
        /// Drug type of the prescription being built; the double-click handler first sets it from
        /// the row's categoryID and then overwrites it with each medicine's own drugTypeID.
        /// </summary>
        private int drugTypeID = 1;
        //处方组数据
        private PrescriptionTreeDB pd = new PrescriptionTreeDB();
        private PrescriptionTree pt = new PrescriptionTree();
        /// <summary>
        /// Medicines gathered from double-clicked prescriptions; the two tree handlers empty it
        /// together with Rptext when the prescription kind changes.
        /// </summary>
        List<UserMedicineHouse> yclist = new List<UserMedicineHouse>();
        private List<UserMedicineHouse> textyclist = new List<UserMedicineHouse>();
        //设置默认药品类别为西药
        int categoryIDTree = 2;
        private bool pdRecovery = false;
        //卡片机
        private List<UserMedicineHouse> unitlistUserMedicineHouse = new List<UserMedicineHouse>();
        /// <summary>
        /// 保险开关（变蓝后传参1，没蓝传0）
        /// </summary>
        private int bucketCal = 0;
        //处方类别 1西2中
        private int userCategoryID = 0;

        //是否切换颗粒
        private bool granulesFlg = false;

        //搜索树节点
        private List<Tuple<string, string>> searchNode = new List<Tuple<string, string>>();
        //药品名称字体大小
        private float fontstyle1 = 15f;
        //最大频次
        int maxfrequency = 0;
        //存储新增的数据
        private List<string> PatientAddressPhonelistNew = new List<string>();
        private List<string> PatientNamelistNew = new List<string>();
        private int panel10Width1 = 508;
        private int panel10Height1 = 680;
        private Point txtPatientNameLocation1 = new Point(73, 75);
        private Point panel21Location1 = new Point(73, 95);
        private Point patientSexLocation1 = new Point(184, 73);
        private Point panel26Location1 = new Point(184, 95);

        private System.ComponentModel.IContainer components = null;
        private Button button36;
        private TabControl tabControl3;
        private TabPage tabPage5;
        private TableLayoutPanel userMedicineHousePanel;
        private DataGridView userMedicineHouselist;
        private Button button2;
        private TextBox medicine_nametext;
        private Button button3;
        private GroupBox groupBox1;
        private TabPage tabPage6;
        private TableLayoutPanel tableLayoutPanel11;
        private Button button22;
        private TextBox textBox19;
        private Label label7;
        private Button button27;
        private Button button26;
        private Button button25;
        private Button button24;
        private Button button23;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Button button6;
        private Button button5;
        private TextBox InfusionInjectionCardtext;
        private Button button12;
        private Button button11;
        private Button button10;
        private Button PricingButton;
        private Label label5;
        private Label fuhao;
        private Label label3;
        private Label label2;
        private Label label1;
        private DataGridView calculatePriceView;
        private Panel groupBox26;
        private Label label6;
        private Button button29;
        private Button button28;
        private Button button21;
        private Button button20;
        private Button button9;
        private Button button8;
        private Button button7;
        private TabControl tabControl4;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TextBox recordTreat;
        private Label label35;
        private ComboBox recordRecordDiagnosis;
        private Label label34;
        private ComboBox recordAccessoryHealthCheck;
        private Label label33;
        private TextBox recordHealthCheck;
        private Label label32;
        private ComboBox recordAllergicHistory;
        private Label label31;
        private ComboBox recordPersonalHistory;
        private Label label30;
        private ComboBox recordOldMedicalHistory;
        private Label label29;
        private TextBox recordMedicalHistory;
        private Label label28;
        private ComboBox recordComplain;
        private Label label27;
        private DataGridView userDiseaseTemplateView;
        private Button button17;
        private Button button16;
        private Button button14;
        private Button button13;
        private Button button4;
        private TextBox OrdinaryLanguagetext;
        private DataGridView userOrdinaryLanguageView;
        private TextBox DiseaseTemplatetext;
        private Button addDiseaseTemplate;
        private Button button37;
        private Button button19;
        private Button button18;
        private DateTimePicker endTime;
        private Label label48;
        private Label label49;
        private DateTimePicker startTime;
        private DataGridView userDiseaseTemplatetable;
        private Label label9;
        private ComboBox userRecordComplainBox;
        private Button xjpbut;
        private Button button30;
        private Button button35;
        private Button button32;
        private Button button31;
        private Panel panel1;
        private Panel panel2;
        private ImageList imageList1;
        private ImageList imageList2;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox22;
        private Label prescriptionType;
        private Label namelabel;
        private Label label13;
        private TextBox totalFee;
        private Label label14;
        private TextBox otherFee;
        private TextBox medicineFee;
        private Label label15;
        private TextBox numbers;
        private TextBox reviewPerson;
        private DateTimePicker visitTimePicker;
        private TextBox pharmacist;
        private TextBox doctor;
        private TextBox patientSex;
        private Label label23;
        private TextBox patientAge;
        private Label label24;
        private TextBox Rptext;
        private Label label25;
        private TextBox department;
        private Label label26;
        private Label label20;
        private TextBox patientIDCode;
        private Label label21;
        private Label label22;
        private Label label19;
        private Label label16;
        private Label label17;
        private Label label18;
        private ComboBox allergicHistory;
        private Button button38;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel6;
        private Panel panel7;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel8;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel13;
        private TableLayoutPanel tableLayoutPanel14;
        private Panel topBorderPanel;
        private Panel panel16;
        private Button button34;
        private Button button40;
        private Button button41;
        private Button button33;
        private Button button39;
        private Panel LeftBorderPanel;
        private Panel FenGepanel;
        private Panel RightBorderPanel;
        private Panel quyaodanPanel;
        private Label label36;
        private Panel panel3;
        private Panel panel14;
        private Panel zhushekaPanel;
        private Label label37;
        private Panel panel15;
        private Panel panel17;
        private Panel panel18;
        private Panel panel19;
        private Panel panel20;
        private PictureBox pictureBox1;
        private Panel panel21;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel23;
        private Panel panel24;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel15;
        private Panel panel4;
        private Panel panel5;
        private TextBox textBox2;
        private Panel panel13;
        private Panel panel22;
        private Button button15;
        private Button button1;
        private Panel panel25;
        private Panel panel26;
        private ComboBox comboBox1;
        private Panel panel28;
        private Panel panel27;
        private Panel panel29;
        private Panel panel36;
        private Panel panel35;
        private Panel panel34;
        private Panel panel33;
        private Panel panel32;
        private Panel panel31;
        private Panel panel30;
        private Panel panel38;
        private Panel panel37;
        private Panel tabelTreePanel;
        private TextBox company_nameTextBox;
        private TreeView treelist;
        private TableLayoutPanel tableLayoutPanel10;
        private Panel panel39;
        private Label titleName;
        private Button button42;
        private Button button43;
        private TextBox txtPatientName;
        private TextBox patientAddressPhonetextBox;
        private ListView lvAddress;
        private ColumnHeader columnHeader1;
        private TextBox diagnosisTextBox;
        private ListView lvDiagosis;
        private ColumnHeader columnHeader2;
        private TextBox ComplaintextBox;
        private ListView lvComplainist;
        private ColumnHeader columnHeader3;
        private ListView lvNamelistView;
        private ColumnHeader columnHeader4;
        private Label sexlabel;
        private Label label11;

        /// <summary>
        /// Creates the form on the first call and returns that same object on later calls; no
        /// locking is done, so callers are expected to be on the UI thread.
        /// </summary>
        public static index getIn()
        {
            if (instance == null)
            {
                instance = new index();
            }
            return instance;

        }

        public index()
        {
            // Must run first: the grids styled below and the Text property only exist once the
            // designer code has built them.
            InitializeComponent();
            // Set here rather than in Load so other code can reach the form as soon as it is
            // constructed.
            index1 = this;
            // The title gets the application's current version and then the company code in
            // parentheses appended to the designer text.
            this.Text += Autoupdate.GetCurrentVersion(Application.ProductName);
            this.Text += "(" + CompanyStatic.companyCode + ")";
            DataGridViewCss.dataGridView(userMedicineHouselist);
            DataGridViewCss.dataGridView(calculatePriceView);
            DataGridViewCss.dataGridView(userDiseaseTemplatetable);
            DataGridViewCss.dataGridView(userDiseaseTemplateView);
            DataGridViewCss.dataGridView(userOrdinaryLanguageView);
        }

        /// <summary>
        /// 表格实现双线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// 分割线
        /// </summary>
        public void cssbox()
        {
            Label label1 = new System.Windows.Forms.Label();
            label1.BackColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(64, 34);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(200, 1);
            label1.TabIndex = 1;
            label1.Text = "label1";
        }

        /// <summary>
        /// Runs once when the form is first shown. Grids, tree buttons and lookups built here are
        /// what the click handlers rely on later.
        /// </summary>
        private void Index_Load(object sender, EventArgs e)
        {
           
            // Controls are initialised before the panel visibility below is set, so the medicine
            // grid, not the tree panel, is what shows at start.
            InitControl();
            Pay.GetPay().isTitle(1);
            // tableLayoutPanel10 holds the prescription tree; it stays hidden until one of the two
            // tree buttons is clicked, which swaps it with userMedicineHouselist.
            tableLayoutPanel10.Visible = false;
            tableLayoutPanel10.Dock = DockStyle.Fill;
            userMedicineHouselist.Visible = true;
            userMedicineHouselist.Dock = DockStyle.Fill;
            //查询所有中成药
            unitlistUserMedicineHouse = userMedicineHouseDB.listALL();
            //加载模块儿颜色
            zhushekaPanel.BackColor = Color.FromArgb(255, 197, 215, 236);
            // Colours are given as ARGB with full alpha; the light blue goes on content panels and
            // the darker blue on border and divider panels.
            quyaodanPanel.BackColor = Color.FromArgb(255, 197, 215, 236);
            topBorderPanel.BackColor = Color.FromArgb(255, 140, 176, 214);
            LeftBorderPanel.BackColor = Color.FromArgb(255, 140, 176, 214);
            FenGepanel.BackColor = Color.FromArgb(255, 140, 176, 214);
            RightBorderPanel.BackColor = Color.FromArgb(255, 140, 176, 214);
            panel15.BackColor = Color.FromArgb(255, 140, 176, 214);
            panel17.BackColor = Color.FromArgb(255, 140, 176, 214);
            panel13.BackColor = Color.FromArgb(255, 140, 176, 214);
            panel22.BackColor = Color.FromArgb(255, 140, 176, 214);
            this.BackColor = Color.FromArgb(255, 234, 241, 249);
            tabControl3.TabPages[0].BackColor = Color.FromArgb(255, 234, 241, 249);
            tabControl3.TabPages[1].BackColor = Color.FromArgb(255, 234, 241, 249);
            tabControl4.TabPages[0].BackColor = Color.FromArgb(255, 197, 215, 236);
            tabControl4.TabPages[1].BackColor = Color.FromArgb(255, 197, 215, 236);
            cleartext();
            // Seven columns, with the first and last hidden; the visible five carry the headers
            // set below.
            userDiseaseTemplatetable.ColumnCount = 7;
            userDiseaseTemplatetable.Columns[0].Visible = false;
            userDiseaseTemplatetable.Columns[1].Name = "姓名";
            userDiseaseTemplatetable.Columns[2].Name = "性别";
            userDiseaseTemplatetable.Columns[3].Name = "年龄";
            userDiseaseTemplatetable.Columns[4].Name = "日期";
            userDiseaseTemplatetable.Columns[5].Name = "已结算";
            userDiseaseTemplatetable.Columns[6].Visible = false;
            userDiseaseTemplatetable.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255, 255);
            userDiseaseTemplatetable.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 234, 241, 249);
            userDiseaseTemplatetable.RowHeadersVisible = false;
            userDiseaseTemplatetable.AllowUserToAddRows = false;
            userDiseaseTemplatetable.ReadOnly = true;
            // The date filter defaults to the last seven days up to now; the Load query further
            // below widens this to whole days.
            startTime.Text = DateTime.Now.AddDays(-7).ToString();
            endTime.Text = DateTime.Now.ToString();

            // Category list is loaded before the buttons are laid out, since each button after the
            // first takes its text and Name from it.
            listCategory = userCategoryDB.listAll();

            //默认西药
            butid = "0";
            // Called with 1, the value the 个人组套 handler also passes, matching the 全部西药 default set
            // just above.
            isHideZhusheka(1);
            // One extra slot for the 全部西药 button, which takes position 0 before the categories.
            int count = listCategory.Count + 1;
            // Buttons go on a grid of four per row: Top = 26 × (i / 4), Left = 75 × (i % 4). For
            // example, i = 5 gives row 1, column 1, so Top 26 and Left 75; the 26-pixel pitch
            // leaves a 2-pixel gap under each 24-pixel button.
            for (int i = 0; i < count; i++)
            {
                if (i == 0)
                {
                    Button button = new Button();

                    button.Height = 24;
                    button.Text = "全部西药";
                    button.Name = "0";
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.Top = 26 * (i / 4);
                    button.Left = 75 * (i % 4);
                    button.Click += new System.EventHandler(qbClick);
                    groupBox1.Controls.Add(button);
                }
                else
                {
                    Button button = new Button();

                    button.Height = 24;
                    button.Text = listCategory[i - 1].labelName;
                    // The button Name carries the category id as text, which the click handler can
                    // read back through the sender.
                    button.Name = listCategory[i - 1].userCategoryID.ToString();
                    button.UseVisualStyleBackColor = false;
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    button.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    button.Top = 26 * (i / 4);
                    button.Left = 75 * (i % 4);
                    button.Click += new System.EventHandler(MyClick);
                    groupBox1.Controls.Add(button);
                }

            }
            // The two fixed tree buttons continue the same grid after the categories. With three
            // categories, count is 4, so 中医方剂 lands at Top 26, Left 0 and 个人组套 at Top 26, Left 75.
            Button button1 = new Button();

            button1.Height = 24;
            button1.Text = "中医方剂";
            button1.Name = "97";
            button1.FlatStyle = FlatStyle.Flat;
            button1.FlatAppearance.BorderSize = 0;
            button1.Top = 26 * (count / 4);
            button1.Left = 75 * (count % 4);
            button1.Click += new System.EventHandler(zyfjClick);
            groupBox1.Controls.Add(button1);

            Button button2 = new Button();

            button2.Height = 24;
            button2.Text = "个人组套";
            button2.Name = "98";
            button2.FlatStyle = FlatStyle.Flat;
            button2.FlatAppearance.BorderSize = 0;
            // Uses count + 1 so this button sits in the slot right after 中医方剂, wrapping to the
            // next row when count % 4 is 3.
            button2.Top = 26 * ((count + 1) / 4);
            button2.Left = 75 * ((count + 1) % 4);
            button2.Click += new System.EventHandler(grztClick);
            groupBox1.Controls.Add(button2);
            //查询卡片机里面药品绑定到右侧

            color("0");
            // Passes "0", the Name of the 全部西药 button and the value butid was just set to, so the
            // first list shown matches the default selection.
            queryfindByCompanyIDAndCategoryID("0", null, null);
            cssbox();
            //计价表右侧
            userMedicineHouselist.Columns[0].Name = "全部西药";
            // The pricing grid gets seven columns, and the seventh is hidden, so only name,
            // quantity, unit, unit price, amount and drawer position show.
            calculatePriceView.ColumnCount = 7;
            calculatePriceView.Columns[0].Name = "名称";
            calculatePriceView.Columns[1].Name = "数量";
            calculatePriceView.Columns[2].Name = "单位";
            calculatePriceView.Columns[3].Name = "单价";
            calculatePriceView.Columns[4].Name = "金额";
            calculatePriceView.Columns[5].Name = "斗位";
            calculatePriceView.Columns[6].Visible = false;
            queyruserOrdinaryLanguageView(null);//查询个人常用语言记录
            queyruserDiseaseTemplateView(null);//查询个人模板
            // The start date is cut to 00:00:00 and the end date stretched to 23:59:59, so both
            // boundary days are included in full.
            queyruserDiseaseTemplatetable(startTime.Value.ToString("yyyy-MM-dd 00:00:00"), endTime.Value.ToString("yyyy-MM-dd 23:59:59"), null);//查询模板数据
            userRecordComplain();//查询主诉模板
        }
        /// <summary>
        /// 查询主诉模板
        /// </summary>
        public void userRecordComplain()
        {
            // Items are emptied first so that repeated calls do not pile up duplicate entries.
            userRecordComplainBox.Items.Clear();
            // The box's current text is passed to the query, so what the user has typed narrows
            // the list.
            List<UserRecordComplain> list = userRecordComplainDB.listALL(userRecordComplainBox.Text);
            foreach (UserRecordComplain userRecordComplain in list)
            {
                // Rows without a name are skipped so the drop-down holds no empty entries.
                if (userRecordComplain.name != null)
                {
                    userRecordComplainBox.Items.Add(userRecordComplain.name);
                }
            }
        }

        /// <summary>
        /// Places treeNode under the node whose Tag equals parentId. It checks each root and, for a
        /// root that doesn't match but has children, searches that root's subtree. Every node's Tag
        /// must hold a boxed int, or the cast throws.
        /// </summary>
        private void RefreshChildNode(TreeView tr1, TreeNode treeNode, int parentId)
        {
            foreach (TreeNode item in tr1.Nodes)
            {
                //获取父节点ID
                if ((int)item.Tag == parentId)
                {//父节点找到，添加子节点
                    // The break stops the scan once a root matches; a match found deeper by
                    // FindChildNode does not stop the outer loop.
                    item.Nodes.Add(treeNode);
                    break;
                }
                else
                {//父节点不是当前节点，则遍历子节点中的父节点
                    // Leaf roots are skipped, since they have no subtree to search.
                    if (item.Nodes.Count > 0)
                    {
                        FindChildNode(item, treeNode, parentId);
                    }
                }
            }
        }
        /// <summary>
        /// 查询父节点 为子节点增加添加节点
        /// </summary>
        /// <param name="tNode"></param>
        /// <param name="treeNode"></param>
        /// <param name="parentId"></param>
        private static void FindChildNode(TreeNode tNode, TreeNode treeNode, int parentId)
        {
            // Recursive depth-first search of tNode's descendants. At each level the first node
            // whose Tag equals parentId receives treeNode.
            foreach (TreeNode item in tNode.Nodes)
            {
                if ((int)item.Tag == parentId)
                {
                    item.Nodes.Add(treeNode);
                    break;
                }
                else
                {
                    if (item.Nodes.Count > 0)
                    {
                        // Recursion goes as deep as the tree does, one call per level.
                        FindChildNode(item, treeNode, parentId);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the folder part of the tree depth-first, with one query for the rows under
        /// parentID and then one recursive call per row. Because each node is added before its
        /// children are queried, a child's parent is already in the tree when RefreshChildNode
        /// looks for it.
        /// </summary>
        public void setTreeView(TreeView tr1, int parentID, int categoryID)
        {
         

            // Called with parentID 0 it returns the top-level folders of the category; with a
            // folder's id, for example 5, it returns the rows whose parentID is 5.
            string sql = "select p.* from prescriptionTree p where p.categoryID=" + categoryID + " and p.parentID=" + parentID;
            DataTable dataTable = pd.ExecuteDataTable(sql);
            int parentIDTemp = -1;

            if (dataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = dr["name"].ToString();
                    treeNode.Tag = Convert.ToInt32(dr["id"]);
                    // The parentID column must hold an int, since it is unboxed directly.
                    parentIDTemp = (int)dr["parentID"];
                    // Rows with parentID 0 become roots; any other row is hung under the existing
                    // node carrying its parent's id.
                    if (parentIDTemp == 0)
                    {
                        tr1.Nodes.Add(treeNode);
                    }
                    else
                    {
                        // RefreshChildNode searches the whole tree for the parent.
                        RefreshChildNode(tr1, treeNode, parentIDTemp);
                    }
                    // Recursing with this node's id fetches its children next; the recursion ends
                    // at a folder whose query returns no rows.
                    setTreeView(tr1, (int)treeNode.Tag, categoryID);
                }
            }
             
        }
        /// <summary>
        /// Acts only on a leaf prescription node. Folders and other nodes are ignored by the guards
        /// below, so a double-click on them does nothing.
        /// </summary>
        private void Treelist_DoubleClick(object sender, EventArgs e)
        {
            TreeView sortTree = sender as TreeView;

            // Double-clicking empty space leaves SelectedNode null.
            if (sortTree.SelectedNode == null)
            {
                return;
            }
            // A node with children is a folder; double-clicking it only expands or collapses it.
            int count = sortTree.SelectedNode.Nodes.Count;
            if (count > 0)
            {
                return;
            }
            // Only setTreeViewValueAll names nodes "内容", so this leaves just prescription leaves,
            // including ones with no children.
            if (sortTree.SelectedNode.Name != "内容")
            {
                return;
            }
            // The database read runs on a worker task so the form stays responsive. Invoke then
            // hands the table back to the UI thread, because
            // DoubleClickNodeAppedPrescriptionContent writes to Rptext and yclist.
            // The node's id is read here, on the UI thread, before the task starts.
            int prescriptionId = (int)sortTree.SelectedNode.Tag;
            Task.Factory.StartNew(() =>
            {
                DataTable dataTable = GetPrescription(prescriptionId);

                treelist.Invoke(new DAppedPrescriptionContent(DoubleClickNodeAppedPrescriptionContent), dataTable);
            });
        }



        /// <summary>
        /// 双击事件处理组套中的数据
        /// </summary>
        /// <param name="table"></param>

        private void DoubleClickNodeAppedPrescriptionContent(DataTable table)
        {
          
            // Adds each prescription row to what is already there: medicines go onto the end of
            // yclist and content onto the end of Rptext. Double-clicking the same leaf twice
            // therefore adds it twice.
            if (table.Rows.Count > 0)
            {
                foreach (DataRow r in table.Rows)
                {
                    //判断处方类别
                    if (Convert.ToInt32(r["categoryID"]) == 1)
                    {
                        drugTypeID = 1;
                    }
                    else
                    {
                        drugTypeID = 2;
                    }
                    // userMedicineHouseID holds comma-separated ids; empty pieces are kept by the
                    // split and skipped below, so "3,,7," yields 3 and 7.
                    string[] ids = r["userMedicineHouseID"].ToString().Split(new string[] { "," }, StringSplitOptions.None);
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // Guards against the empty strings produced by doubled or trailing commas.
                        if (!String.IsNullOrEmpty(ids[i]))
                        {
                            UserMedicineHouse medicineHouse = userMedicineHouseDB.findByID(ids[i]);
                            // Each medicine's own type overrides the value chosen from categoryID,
                            // so the last medicine listed decides drugTypeID.
                            drugTypeID = medicineHouse.drugTypeID;
                            yclist.Add(medicineHouse);
                        }
                    }
                   
                    String content = r["content"].ToString();
                    // A spacing suffix of newline and carriage-return characters is added so
                    // consecutive prescriptions appended to Rptext stay apart.
                    content += "  \n\r\r\n\r\n";
                    Rptext.Text += content;
                }
            }
        }

        /// <summary>
        /// Runs on the worker task started by the double-click handler; it only reads, and the
        /// returned table is handed back to the UI thread.
        /// </summary>
        private DataTable GetPrescription(int id)
        {
            string sql = "select p.* from prescriptions p where p.id=" + id;
            return pd.ExecuteDataTable(sql);
        }
        /// <summary>
        /// 按类型查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grztClick(object sender, EventArgs e)
        {
            // Handler for the 个人组套 button. It swaps the medicine grid for the tree and rebuilds
            // the tree with category 1.
            granulesFlg = false;
            titleName.Text = "个人组套";
            treelist.Nodes.Clear();
            tableLayoutPanel10.Visible = true;
            tableLayoutPanel10.Dock = DockStyle.Fill;
            userMedicineHouselist.Visible = false;
            userMedicineHouselist.Dock = DockStyle.Fill;
            
            // The sender's Name, "98" for this button, becomes the current selection.
            Button button = (Button)sender;
            butid = button.Name;
            // Tree category 1 is used for both the folder query and the prescription query below.
            categoryIDTree = 1;
            // Folders have to exist before setTreeViewValueAll runs, because it attaches each
            // prescription to a folder node already in the tree.
            setTreeView(treelist, 0, categoryIDTree);
            setTreeViewValueAll(treelist,categoryIDTree);
            // Tested before userCategoryID is reassigned below, so 16 here refers to the previous
            // selection; a prescription started under the other kind is discarded.
            if (prescriptionType.Text == "中医" || userCategoryID == 16)
            {
                yclist.Clear();
                Rptext.Text = string.Empty;
            }

            // Set after the check above so the next switch can see which kind was active.
            userCategoryID = 3;

            isHideZhusheka(1);
            color(button.Name);
            ComputerUtils.ClearMemory();
            // Pumps pending window messages so the rebuilt tree and layout repaint before the
            // handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Mirror of the 个人组套 handler for 中医方剂, using tree category 2, clearing on "普通", and
        /// setting userCategoryID to 2.
        /// </summary>
        private void zyfjClick(object sender, EventArgs e)
        {
            granulesFlg = false;
            titleName.Text = "中医方剂";
            treelist.Nodes.Clear();
            tableLayoutPanel10.Visible = true;
            tableLayoutPanel10.Dock = DockStyle.Fill;
            userMedicineHouselist.Visible = false;
            userMedicineHouselist.Dock = DockStyle.Fill;
           
            Button button = (Button)sender;
            butid = button.Name;
            // Tree category 2 is used by both tree queries below.
            categoryIDTree = 2;
            setTreeView(treelist, 0, categoryIDTree);
            setTreeViewValueAll(treelist, categoryIDTree);
            //同步查询组套，如果当前处方不为空则清空，防止选方的数据重复
            if (prescriptionType.Text == "普通"|| userCategoryID == 16)
            {
                yclist.Clear();
                Rptext.Text = string.Empty;
            }

            // Assigned only after the clearing check, which has to see the previous value.
            userCategoryID = 2;

            isHideZhusheka(2);
            color(button.Name);
            ComputerUtils.ClearMemory();
            Application.DoEvents();
        }

        /// <summary>
        /// Adds every saved prescription of the category as a leaf under its folder. It runs after
        /// setTreeView, because the folders must already be present.
        /// </summary>
        private void setTreeViewValueAll(TreeView treelist,int categoryID)
        {
            string sql = "select p.* from prescriptions p  where p.categoryID="+categoryID;
            DataTable dataTable = pd.ExecuteDataTable(sql);
            foreach (DataRow dr in dataTable.Rows)
            {
                TreeNode treeNode = new TreeNode();
                // The Tag holds the prescription id that the double-click handler later reads
                // back, and the name "内容" is what marks the node as a prescription leaf.
                treeNode.Tag = Convert.ToInt32(dr["id"]);
                treeNode.Name = "内容";
                treeNode.Text = dr["templateName"].ToString();
                // Root folders are tested directly first. When a root doesn't match but has
                // children, the whole tree is searched from the top.
                foreach (TreeNode item in treelist.Nodes)
                {
                    if ((int)item.Tag == Convert.ToInt32(dr["parentID"]))
                    {
                        item.Nodes.Add(treeNode);
                        break;
                    }
                    else
                    {
                        // If no root matches and no root has children, the loop ends without
                        // adding, so a prescription whose folder isn't in the tree doesn't appear.
                        if (item.Nodes.Count > 0)
                        {
                            // Example: parentID 5, where folder 5 sits under root 1. Root 1
                            // doesn't match but has children, so FindParentNode returns node 5,
                            // the leaf is added, and the loop stops.
                            TreeNode parentNode1 = FindParentNode(treelist, Convert.ToInt32(dr["parentID"]));
                            if (parentNode1 != null)
                            {
                                parentNode1.Nodes.Add(treeNode);
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns the first node, in root order, whose Tag equals parentId, checking each root and
        /// then its subtree; it returns null when none matches.
        /// </summary>
        private TreeNode FindParentNode(TreeView treelist, int parentId)
        {
            foreach (TreeNode item in treelist.Nodes)
            {
                // Convert.ToInt32 is used here rather than a cast, so a Tag holding any
                // convertible number is compared.
                if (Convert.ToInt32(item.Tag) == parentId)
                {//父节点找到，添加
                    return item;
                }
                else
                {//父节点不是当前节点，则遍历子节点中的父节点
                    // A hit inside this root's subtree is returned at once; otherwise the search
                    // moves on to the next root.
                    TreeNode treeNodeTemp = FindChildNode(item, parentId);
                    if (treeNodeTemp != null)
                    {
                        return treeNodeTemp;
                    }
                }
            }
            // null tells setTreeViewValueAll that no folder carries this id.
            return null;
        }
    }
}
