/*
 * Shows a dialog for picking a subject name, either by double-clicking a row in a grid bound to
 * the subjects table or by clicking a leaf in a tree built from subject types and subjects and
 * then pressing OK. The two tables come in through the constructor and are used only when Load
 * runs, which styles the grid, binds it and fills the tree. Each accepted choice is written to
 * Assist.SubjectName and, when the dr row is set, also to that row's "SubjectName" column, after
 * which the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Bralatia.Truck.Business;


namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 专业选择界面
	/// </summary>
	public class frmSubjectChoose : frmSuperChild6
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Kept from the constructor until Load binds the grid and builds the tree from them.
		/// </summary>
		private System.Data.DataTable subjectTypes = null;
		private System.Data.DataTable subjects = null;

		public frmSubjectChoose(System.Data.DataTable iSubjectTypes, System.Data.DataTable iSubjects)
		{
			InitializeComponent();
			subjectTypes = iSubjectTypes;
			subjects = iSubjects;
		}
        public frmSubjectChoose(System.Data.DataTable iSubjectTypes, System.Data.DataTable iSubjects,DataRow iDr)
        {
            InitializeComponent();
            subjectTypes = iSubjectTypes;
            subjects = iSubjects;
            // With dr set, the chosen name is also written into this row's "SubjectName" column.
            dr =iDr;
        }
        // 清理所有正在使用的资源。
        protected override void Dispose( bool disposing )
		{
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSubjectChoose));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            //
            // gb
            //
            this.gb.Name = "gb";
            //
            // rb1
            //
            this.rb1.Name = "rb1";
            //
            // rb2
            //
            this.rb2.Name = "rb2";
            //
            // dg
            //
            this.dg.CaptionText = "                     专业列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择专业");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            //
            // pn
            //
            this.pn.Name = "pn";
            //
            // tv
            //
            this.tv.Name = "tv";
            this.tt.SetToolTip(this.tv, "点击选定节点");
            this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
            //
            // btnOk
            //
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // txtText
            //
            this.txtText.Name = "txtText";
            //
            // lblText
            //
            this.lblText.Name = "lblText";
            //
            // btnExpandAll
            //
            this.btnExpandAll.Name = "btnExpandAll";
            this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
            //
            // btnCollapseAll
            //
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
            //
            // btnCancel
            //
            this.btnCancel.Name = "btnCancel";
            //
            // txtTag
            //
            this.txtTag.Name = "txtTag";
            //
            // lblTag
            //
            this.lblTag.Name = "lblTag";
            //
            // il
            //
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            //
            // frmSubjectChoose
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(360, 405);
            this.Name = "frmSubjectChoose";
            this.Text = "选择专业";
            this.Load += new System.EventHandler(this.frmSubjectChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
        //添加表格样式
        //
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle ts1 = new System.Windows.Forms.DataGridTableStyle();
            // The DataGrid applies this style only when the mapping name matches the bound table's
            // name; otherwise it shows default columns.
            ts1.MappingName = "Subjects";   //表格映射的是科目表
            ts1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            System.Windows.Forms.DataGridTextBoxColumn colName = new System.Windows.Forms.DataGridTextBoxColumn();
			colName.HeaderText = "专业名称";
			colName.MappingName = "SubjectName";   //列映射的是SubjectName
			colName.Width = 115;
			colName.NullText = "";
            colName.Alignment = HorizontalAlignment.Left;

		    System.Windows.Forms.DataGridTextBoxColumn colSpec = new System.Windows.Forms.DataGridTextBoxColumn();
			colSpec.HeaderText = "专业类别名称";
            colSpec.MappingName = "SubjectTypeName"; //列映射的是SubjectTypeName
			colSpec.Width = 115;
			colSpec.NullText = "";
            colSpec.Alignment = HorizontalAlignment.Left;
			// The order here puts SubjectName in column 0, which dg_DoubleClick reads through
			// dg[row, 0].
			ts1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {colName,colSpec});
            dg.TableStyles.Add(ts1);
        }

        // 双击专业列表事件
        // 
        private void dg_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Takes column 0 of the current row, which is SubjectName under the style from
                // CreateStyles.
                if (dr == null)
                    Assist.SubjectName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                else
                {
                    dr["SubjectName"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Assist.SubjectName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                }
                    
                // Any exception before this point is swallowed by the empty catch, so the form
                // stays open without a message.
                this.Close();

            }
            catch (System.Exception)
            {
            }
        }

        //选择专业界面加载事件
        //
        private void frmSubjectChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Binding through a DataView gives the grid a view of the subjects table rather
                // than the table itself.
                DataView dv = new DataView(subjects);
                //创建表格样式
                CreateStyles(dg);
                //绑定专业数据
                dg.DataSource = dv;
                dg.ReadOnly = true;

                //增加树节点
                AddOtherTreeNodes(tv, subjectTypes, "SubjectTypeName",
                    subjects, "SubjectName", 18, 19, 20);

                // Expanding after the nodes are added shows every subject at once.
                tv.ExpandAll();
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //点击确定事件
        //
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The check passes if either box has text, but only txtText.Text is stored, so a
                // value in txtTag alone lets an empty name through.
                if (txtTag.Text != "" || txtText.Text != "")
                {
                    if (dr == null)
                        Assist.SubjectName = txtText.Text;
                    else
                    {
                        dr["SubjectName"] = txtText.Text;
                        Assist.SubjectName = txtText.Text;
                    }
                    this.Close();
                }
                else
                {
                    MessageBox.Show("请选择专业名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //
        //单击科目类别技术地区中的地区代表科目大类
        //
        protected override void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (((System.Windows.Forms.TreeView)sender).GetNodeAt(e.X, e.Y) != null)
                {
                    // Cleared first, so a click on a parent node or on the "其他" leaf leaves the
                    // box empty and OK will then refuse unless txtTag has text.
                    txtText.Text = "";
                    // Only nodes without children count as subjects; type nodes that have children
                    // are ignored.
                    if (((System.Windows.Forms.TreeView)sender).GetNodeAt(e.X, e.Y).Nodes.Count == 0)     //判断该节点下的节点数
                    {
                        if (((System.Windows.Forms.TreeView)sender).GetNodeAt(e.X, e.Y).Text != "其他")
                        {
                            txtText.Text = ((System.Windows.Forms.TreeView)sender).GetNodeAt(e.X, e.Y).Text;      //显示当前节点的文本
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                // Every exception in this handler is reported with the same network or server-busy
                // text, followed by its own message.
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

	}
}
