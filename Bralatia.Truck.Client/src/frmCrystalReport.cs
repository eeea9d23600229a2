using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;

using System.Data;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Data form, which fill data in crytalreport file, and output it.
	/// Parent is frmSuperChild4.
	/// </summary>
	public class frmCrystalReport : frmSuperChild4
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private CrystalReportViewer crvInput;
		/// <summary>
		/// The data set is bound to the report on Load, not when the form is built, so the caller
		/// must keep it intact until the dialog returns.
		/// </summary>
		private DataSet reportSource = null;
		private string crUrl = "";
		private string reportHeader="";
		/// <summary>
		/// A single document is created per form instance; a path that does not exist only fails
		/// when Load runs, and the error appears there.
		/// </summary>
		private ReportDocument rd =new ReportDocument();
		/// <summary>
		/// This marker means "no value given". Each constructor replaces only the arguments it
		/// takes, and Load skips the arguments still holding it.
		/// </summary>
		private string argument0 = "#@999%^";							//default value
		private string argument1 = "#@999%^";
		private string argument2 = "#@999%^";
		private string argument3 = "#@999%^";
		private string argument4 = "#@999%^";
		private string argument5 = "#@999%^";
		private System.ComponentModel.Container components = null;

		#endregion


		#region Constructors

        /// <summary>
        /// This constructor is used to initialize variables
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader)
		{
			// The controls are created first, then the report inputs are stored; nothing is read
			// from them until Load.
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
		}

        /// <summary>
        /// This constructor is used to initialize variables
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        /// <param name="iArgument0">first argument for report</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader,string iArgument0)
		{
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
			// Only Argument0 is set, so the report file must not require Argument1 to Argument5,
			// or it will prompt for them.
			this.argument0=iArgument0;
		}

        /// <summary>
        /// This constructor is used to initialize variables
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        /// <param name="iArgument0">first argument for report</param>
        /// <param name="iArgument1">second argument for report</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader,string iArgument0,string iArgument1)
		{
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
			this.argument0=iArgument0;
			this.argument1=iArgument1;
		}
		
        /// <summary>
        /// This constructor is used to initialize variable
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        /// <param name="iArgument0">first argument for report</param>
        /// <param name="iArgument1">second argument for report</param>
        /// <param name="iArgument2">third argument for report</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader,string iArgument0,string iArgument1,string iArgument2)
		{
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
			this.argument0=iArgument0;
			this.argument1=iArgument1;
			this.argument2=iArgument2;
		}
  
        /// <summary>
        /// This constructor is used to initialize variables
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        /// <param name="iArgument0">first argument for report</param>
        /// <param name="iArgument1">second argument for report</param>
        /// <param name="iArgument2">third argument for report</param>
        /// <param name="iArgument3">fourth argument for report</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader,string iArgument0,string iArgument1,string iArgument2,string iArgument3)
		{
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
			this.argument0=iArgument0;
			this.argument1=iArgument1;
			this.argument2=iArgument2;
			this.argument3=iArgument3;
		}
		
        /// <summary>
        /// This constructor is used to initialize variables
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        /// <param name="iArgument0">first argument for report</param>
        /// <param name="iArgument1">second argument for report</param>
        /// <param name="iArgument2">third argument for report</param>
        /// <param name="iArgument3">fourth argument for report</param>
        /// <param name="iArgument4">fifth argument for report</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader,string iArgument0,string iArgument1,string iArgument2,string iArgument3,string iArgument4)
		{
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
			this.argument0=iArgument0;
			this.argument1=iArgument1;
			this.argument2=iArgument2;
			this.argument3=iArgument3;
			this.argument4=iArgument4;
		}
		
        /// <summary>
        /// This constructor is used to initialize variables
        /// </summary>
        /// <param name="iReportSource">data for report</param>
        /// <param name="iCrUrl">crystal report file path</param>
        /// <param name="iArgument0">first argument for report</param>
        /// <param name="iArgument1">second argument for report</param>
        /// <param name="iArgument2">third argument for report</param>
        /// <param name="iArgument3">fourth argument for report</param>
        /// <param name="iArgument4">fifth argument for report</param>
        /// <param name="iArgument5">sixth argument for report</param>
        public frmCrystalReport(DataSet iReportSource,string iCrUrl,string iReportHeader,string iArgument0,string iArgument1,string iArgument2,string iArgument3,string iArgument4,string iArgument5)
		{
			InitializeComponent();
			this.reportSource=iReportSource;
			this.crUrl=iCrUrl;
			this.reportHeader=iReportHeader;
			this.argument0=iArgument0;
			this.argument1=iArgument1;
			this.argument2=iArgument2;
			this.argument3=iArgument3;
			this.argument4=iArgument4;
			this.argument5=iArgument5;
		}
		
		#endregion


		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(rd != null)
				{
					rd.Close();
					rd.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCrystalReport));
			this.crvInput = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// il
			// 
            this.il.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream"));
			// 
			// crvInput
			// 
			this.crvInput.ActiveViewIndex = -1;
            this.crvInput.DisplayGroupTree = false;
            this.crvInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crvInput.Name = "crvInput";
			this.crvInput.Location = new System.Drawing.Point(0, 0);
			this.crvInput.ReportSource = null;
			this.crvInput.ShowRefreshButton = false;
			this.crvInput.Size = new System.Drawing.Size(384, 333);
			this.crvInput.TabIndex = 1;
			// 
			// frmCrystalReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(384, 333);
			this.ControlBox = true;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.crvInput});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCrystalReport";
			this.Text = "报表打印";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmCrystalReport_Load);
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// This method is used to set value of parameter, and preview report.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmCrystalReport_Load(object sender, System.EventArgs e)
		{
			try
			{
				//set parameter value of report.
				rd.Load(crUrl);
				// Data must be attached after the file is loaded and before parameters are set,
				// because loading replaces the document's contents.
				rd.SetDataSource(reportSource);
				// Every report used with this form must declare a ReportHeader parameter, because
				// it is always set.
				rd.SetParameterValue("ReportHeader",this.reportHeader);
				// A parameter is set only when the caller supplied it. A caller that passes the
				// marker text itself has that value treated as not given.
				if(this.argument0!="#@999%^")
                    rd.SetParameterValue("Argument0", this.argument0);
				if(this.argument1!="#@999%^")
                    rd.SetParameterValue("Argument1", this.argument1);
				if(this.argument2!="#@999%^")
                    rd.SetParameterValue("Argument2", this.argument2);
				if(this.argument3!="#@999%^")
                    rd.SetParameterValue("Argument3", this.argument3);
				if(this.argument4!="#@999%^")
                    rd.SetParameterValue("Argument4", this.argument4);
				if(this.argument5!="#@999%^")
                    rd.SetParameterValue("Argument5", this.argument5);

				// The viewer is assigned last, so it renders only after the data and parameters
				// are complete.
				this.crvInput.ReportSource=rd;
			}
			catch(Exception ex)
			{
				// Any load, data or parameter failure only shows a message, and the window stays
				// open with an empty viewer.
				MessageBox.Show(ex.Message);
			}
		}


		#endregion

	}
}
