/*
 * Shows a dialog where a user changes an employee's password, which is stored in a DataRow. The
 * constructor stores the row and an Assist helper in base-class fields, and the Load handler shows
 * the row's EmployeeId in a read-only box. The OK handler checks the three password boxes in a
 * fixed order and stops at the first failure. It then hashes the typed old password and compares
 * it with the row's EmployeePassword. On a match, it overwrites that column with the hash of the
 * new password.
 */
namespace Bralatia.Truck.Client
{
    using System;
    using System.Windows.Forms;
    using Bralatia.Truck.Business;

    public class frmEmployeePasswordModify : frmSuperChild4
    {
        private System.Windows.Forms.TextBox txtConfirmEmployeePassword;
        private System.Windows.Forms.TextBox txtEmployeeId;
        private System.Windows.Forms.Label lblEmployeeId;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtNewEmployeePassword;
        private System.Windows.Forms.TextBox txtOldEmployeePassword;
        private System.Windows.Forms.Label lblConfirmEmployeePassword;
        private System.Windows.Forms.Label lblNewEmployeePassword;
        private System.Windows.Forms.Label lblOldEmployeePassword;
        private System.ComponentModel.Container components = null;
        private Bralatia.Truck.Business.Employees employee = null;

        /// <summary>
        /// iDr must have EmployeeId and EmployeePassword columns. The Load handler reads the first,
        /// and the OK handler reads and writes the second. InitializeComponent runs before dr is
        /// set, which works because nothing reads the row until Load.
        /// </summary>
        public frmEmployeePasswordModify(System.Data.DataRow iDr, Bralatia.Truck.Business.Assist iAssist, Bralatia.Truck.Business.Employees iEmployee)
        {
            this.InitializeComponent();
            base.dr = iDr;
            base.assist = iAssist;
            this.employee = iEmployee;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(frmEmployeePasswordModify));
            this.txtConfirmEmployeePassword = new System.Windows.Forms.TextBox();
            this.txtEmployeeId = new System.Windows.Forms.TextBox();
            this.lblEmployeeId = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtNewEmployeePassword = new System.Windows.Forms.TextBox();
            this.txtOldEmployeePassword = new System.Windows.Forms.TextBox();
            this.lblConfirmEmployeePassword = new System.Windows.Forms.Label();
            this.lblNewEmployeePassword = new System.Windows.Forms.Label();
            this.lblOldEmployeePassword = new System.Windows.Forms.Label();
            base.SuspendLayout();
            base.il.ImageStream = (System.Windows.Forms.ImageListStreamer) manager.GetObject("il.ImageStream");
            this.txtConfirmEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfirmEmployeePassword.Location = new System.Drawing.Point(100, 112);
            this.txtConfirmEmployeePassword.MaxLength = 100;
            this.txtConfirmEmployeePassword.Name = "txtConfirmEmployeePassword";
            this.txtConfirmEmployeePassword.PasswordChar = '*';
            this.txtConfirmEmployeePassword.Size = new System.Drawing.Size(130, 0x15);
            this.txtConfirmEmployeePassword.TabIndex = 0x27;
            this.txtConfirmEmployeePassword.Text = "";
            this.txtEmployeeId.BackColor = System.Drawing.Color.FromArgb(0xe1, 0xf3, 0xff);
            this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeId.Location = new System.Drawing.Point(100, 0x10);
            this.txtEmployeeId.MaxLength = 0x10;
            this.txtEmployeeId.Name = "txtEmployeeId";
            this.txtEmployeeId.ReadOnly = true;
            this.txtEmployeeId.Size = new System.Drawing.Size(0x80, 0x15);
            this.txtEmployeeId.TabIndex = 0x2c;
            this.txtEmployeeId.Text = "";
            this.lblEmployeeId.Location = new System.Drawing.Point(0x2c, 0x13);
            this.lblEmployeeId.Name = "lblEmployeeId";
            this.lblEmployeeId.TabIndex = 0x2b;
            this.lblEmployeeId.Text = "员工编号";
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine.ForeColor = System.Drawing.Color.Gray;
            this.lblLine.Location = new System.Drawing.Point(9, 0x90);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(0x100, 3);
            this.lblLine.TabIndex = 0x29;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(0x91, 0x98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 0x2a;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Location = new System.Drawing.Point(0x31, 0x98);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 40;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.txtNewEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewEmployeePassword.Location = new System.Drawing.Point(100, 80);
            this.txtNewEmployeePassword.MaxLength = 100;
            this.txtNewEmployeePassword.Name = "txtNewEmployeePassword";
            this.txtNewEmployeePassword.PasswordChar = '*';
            this.txtNewEmployeePassword.Size = new System.Drawing.Size(130, 0x15);
            this.txtNewEmployeePassword.TabIndex = 0x26;
            this.txtNewEmployeePassword.Text = "";
            this.txtOldEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOldEmployeePassword.Location = new System.Drawing.Point(100, 0x30);
            this.txtOldEmployeePassword.MaxLength = 100;
            this.txtOldEmployeePassword.Name = "txtOldEmployeePassword";
            this.txtOldEmployeePassword.PasswordChar = '*';
            this.txtOldEmployeePassword.Size = new System.Drawing.Size(130, 0x15);
            this.txtOldEmployeePassword.TabIndex = 0x25;
            this.txtOldEmployeePassword.Text = "";
            this.lblConfirmEmployeePassword.Location = new System.Drawing.Point(0x2d, 0x73);
            this.lblConfirmEmployeePassword.Name = "lblConfirmEmployeePassword";
            this.lblConfirmEmployeePassword.TabIndex = 0x24;
            this.lblConfirmEmployeePassword.Text = "确认密码";
            this.lblNewEmployeePassword.Location = new System.Drawing.Point(0x2c, 0x53);
            this.lblNewEmployeePassword.Name = "lblNewEmployeePassword";
            this.lblNewEmployeePassword.TabIndex = 0x23;
            this.lblNewEmployeePassword.Text = "新的密码";
            this.lblOldEmployeePassword.Location = new System.Drawing.Point(0x2c, 0x33);
            this.lblOldEmployeePassword.Name = "lblOldEmployeePassword";
            this.lblOldEmployeePassword.TabIndex = 0x22;
            this.lblOldEmployeePassword.Text = "旧的密码";
            base.AcceptButton = this.btnOk;
            base.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            base.ClientSize = new System.Drawing.Size(0x112, 0xb7);
            base.Controls.Add(this.txtConfirmEmployeePassword);
            base.Controls.Add(this.txtEmployeeId);
            base.Controls.Add(this.lblEmployeeId);
            base.Controls.Add(this.lblLine);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.txtNewEmployeePassword);
            base.Controls.Add(this.txtOldEmployeePassword);
            base.Controls.Add(this.lblConfirmEmployeePassword);
            base.Controls.Add(this.lblNewEmployeePassword);
            base.Controls.Add(this.lblOldEmployeePassword);
            base.Name = "frmEmployeePasswordModify";
            this.Text = "修改密码";
            base.Load += new System.EventHandler(this.frmEmployeePasswordModify_Load);
            base.ResumeLayout(false);
        }

        private void frmEmployeePasswordModify_Load(object sender, System.EventArgs e)
        {
            // By the time Load fires, the constructor has already set dr.
            this.txtEmployeeId.Text = base.dr["EmployeeId"].ToString();
            this.txtOldEmployeePassword.Focus();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The checks run in order: each box must be non-empty, new and confirm must match, the
        /// password must be long enough, and it must contain no quotes. The stored hash is read
        /// only when every check passes.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (this.txtOldEmployeePassword.Text == "")
            {
                MessageBox.Show("旧的密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtOldEmployeePassword.Focus();
            }
            else if (this.txtNewEmployeePassword.Text == "")
            {
                MessageBox.Show("新的密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtNewEmployeePassword.Focus();
            }
            else if (this.txtConfirmEmployeePassword.Text == "")
            {
                MessageBox.Show("确认密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtConfirmEmployeePassword.Focus();
            }
            else if (this.txtNewEmployeePassword.Text != this.txtConfirmEmployeePassword.Text)
            {
                MessageBox.Show("确认密码错误，请重新输入确认密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtConfirmEmployeePassword.Text = "";
                this.txtConfirmEmployeePassword.Focus();
            }
            else if (this.txtConfirmEmployeePassword.Text.Length < 6)
            {
                // Here the confirm text equals the new text, so this checks the new password's
                // length. For example, "abc12" (5 chars) is rejected and "abc123" (6) passes.
                MessageBox.Show("为了确保安全，密码不能少于6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtNewEmployeePassword.Text = "";
                this.txtConfirmEmployeePassword.Text = "";
                this.txtNewEmployeePassword.Focus();
            }
            else if (this.txtConfirmEmployeePassword.Text.IndexOf("'") != -1 || this.txtConfirmEmployeePassword.Text.IndexOf("\"") != -1)
            {
                // A single or double quote anywhere in the new password rejects it, and both
                // new-password boxes are cleared.
                MessageBox.Show("密码不能含有单引号(')和双引号(\")！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtNewEmployeePassword.Text = "";
                this.txtConfirmEmployeePassword.Text = "";
                this.txtNewEmployeePassword.Focus();
            }
            else
            {
                try
                {
                    // The row holds a hash, not the plain password. So the typed old password is
                    // hashed with the same Assist method, and the two strings are compared.
                    if (base.dr["EmployeePassword"].ToString() == base.assist.GetHashPassword(this.txtOldEmployeePassword.Text))
                    {
                        // This writes into the DataRow the caller passed in, so the caller sees
                        // the new hash after the dialog closes.
                        base.dr["EmployeePassword"] = base.assist.GetHashPassword(this.txtConfirmEmployeePassword.Text);
                        MessageBox.Show("密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        // After a wrong old password, all three boxes are cleared and the user
                        // starts over from the old-password box.
                        MessageBox.Show("密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtOldEmployeePassword.Text = "";
                        this.txtNewEmployeePassword.Text = "";
                        this.txtConfirmEmployeePassword.Text = "";
                        this.txtOldEmployeePassword.Focus();
                    }
                }
                catch (Exception exception)
                {
                    // An exception from hashing or from accessing the row lands here. The form
                    // stays open and the boxes keep their text.
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
