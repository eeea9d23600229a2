/*
 * Base form for query screens: a flat toolbar with search, re-search and exit buttons sits above a
 * 查询条件 (query conditions) group box. btnHidden is 0 by 0 pixels but is the AcceptButton, so
 * pressing Enter activates it while it stays out of sight.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 子窗体10
	/// </summary>
    public class frmSuperChild10 : frmSuper
    {
        protected System.Windows.Forms.ToolBar tb;
        protected System.Windows.Forms.ToolBarButton tbSearch;
        protected System.Windows.Forms.ToolBarButton tbReSearch;
        protected System.Windows.Forms.ToolBarButton tbExit;
        protected System.Windows.Forms.GroupBox gbQuery;
        protected System.Windows.Forms.Button btnHidden;
        private System.ComponentModel.Container components = null;

        public frmSuperChild10()
        {
            InitializeComponent();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild10));
            this.tb = new System.Windows.Forms.ToolBar();
            this.tbSearch = new System.Windows.Forms.ToolBarButton();
            this.tbReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbExit = new System.Windows.Forms.ToolBarButton();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.btnHidden = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // tb
            // 
            this.tb.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                   this.tbSearch,
                                                                                   this.tbReSearch,
                                                                                   this.tbExit});
            this.tb.DropDownArrows = true;
            this.tb.ImageList = this.il;
            this.tb.Location = new System.Drawing.Point(0, 0);
            this.tb.Name = "tb";
            this.tb.ShowToolTips = true;
            this.tb.Size = new System.Drawing.Size(418, 42);
            this.tb.TabIndex = 7;
            // 
            // tbSearch
            // 
            this.tbSearch.ImageIndex = 10;
            this.tbSearch.Tag = "tbSearch";
            this.tbSearch.Text = "查询";
            this.tbSearch.ToolTipText = "查询";
            // 
            // tbReSearch
            // 
            this.tbReSearch.ImageIndex = 11;
            this.tbReSearch.Tag = "tbReSearch";
            this.tbReSearch.Text = "重查";
            this.tbReSearch.ToolTipText = "重新查询";
            // 
            // tbExit
            // 
            this.tbExit.ImageIndex = 9;
            this.tbExit.Tag = "tbExit";
            this.tbExit.Text = "退出";
            this.tbExit.ToolTipText = "退出";
            // 
            // gbQuery
            // 
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(408, 224);
            this.gbQuery.TabIndex = 66;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(209, 137);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 67;
            this.btnHidden.Text = "查询";
            // 
            // frmSuperChild10
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(418, 275);
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tb);
            this.Name = "frmSuperChild10";
            this.Text = "子窗体10";
            this.ResumeLayout(false);
        }
        
        #region 一些常用的过程
        
        /// <summary>
        /// Disables button index 1, which is tbReSearch in this form's toolbar; being virtual, a
        /// subclass may override which button it affects, and EnableButton below reverses it.
        /// </summary>
        protected virtual void UnableButton(ToolBar tb)
        {
            tb.Buttons[1].Enabled = false;
        }

        protected virtual void EnableButton(ToolBar tb)
        {
            tb.Buttons[1].Enabled = true;
        }
        #endregion
    }
}
