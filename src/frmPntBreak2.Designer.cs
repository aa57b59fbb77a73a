using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;

using System.IO;
using System.Reflection;   // for Assembly & GetExecutingAssembly.FullName
namespace PntBreak2
{
    public partial class frmPntBreak2 : System.Windows.Forms.Form
    {
		public ZedGraph.ZedGraphControl chart1;
		private System.ComponentModel.IContainer components;

		private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem extentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mouseWheelEmulatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installHardKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listALLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yOyAySinFXPhiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
		public System.Windows.Forms.Label lblInfoBox;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ScaleEqual_ToolStripMenuItem;

        private void chart1_VisibleChanged(object sender, System.EventArgs e)
        {

        }

        void Package2DCoordForLineConstraint(out double LineConstrainX, out double LineConstrainY)
        {
            LineConstrainX = 0.0;
            LineConstrainY = 0.0;

            double LC_1 = Convert.ToDouble(GlobalVars.LineConstrainX);
            double LC_2 = Convert.ToDouble(GlobalVars.LineConstrainY);
            double LC_3 = Convert.ToDouble(GlobalVars.LineConstrainZ);
            GlobalVars.LineConstrainX = LC_1; GlobalVars.LineConstrainY = LC_2; GlobalVars.LineConstrainZ = LC_3;

            if ( GlobalVars.HAxisPlot == 1 && GlobalVars.VAxisPlot == 1) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainX);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainX);
            }
            else if ( GlobalVars.HAxisPlot == 1 && GlobalVars.VAxisPlot == 2) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainX);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainY);
            }
            else if ( GlobalVars.HAxisPlot == 1 && GlobalVars.VAxisPlot == 3) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainX);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainZ);
            }
            else if ( GlobalVars.HAxisPlot == 2 && GlobalVars.VAxisPlot == 1) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainY);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainX);
            }
            else if ( GlobalVars.HAxisPlot == 2 && GlobalVars.VAxisPlot == 2) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainY);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainY);
            }
            else if ( GlobalVars.HAxisPlot == 2 && GlobalVars.VAxisPlot == 3) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainY);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainZ);
            }
            else if ( GlobalVars.HAxisPlot == 3 && GlobalVars.VAxisPlot == 1) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainZ);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainX);
            }
            else if ( GlobalVars.HAxisPlot == 3 && GlobalVars.VAxisPlot == 2) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainZ);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainY);
            }
            else if ( GlobalVars.HAxisPlot == 3 && GlobalVars.VAxisPlot == 3) 
            {
                LineConstrainX = Convert.ToDouble(GlobalVars.LineConstrainZ);
                LineConstrainY = Convert.ToDouble(GlobalVars.LineConstrainZ);
            }
        }//end of sub Package2D

        private void ScaleEqual_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double axisRangeX;
            axisRangeX = Math.Abs(chart1.GraphPane.XAxis.Scale.Max - chart1.GraphPane.XAxis.Scale.Min);
            double axisRangeY = Math.Abs(chart1.GraphPane.YAxis.Scale.Max - chart1.GraphPane.YAxis.Scale.Min);

            if (axisRangeX > axisRangeY) {
                chart1.GraphPane.YAxis.Scale.Min =  chart1.GraphPane.YAxis.Scale.Max - axisRangeX;
            } else {
                chart1.GraphPane.XAxis.Scale.Min = chart1.GraphPane.XAxis.Scale.Max - axisRangeY;
            }

            SizeF size = chart1.GraphPane.Chart.Rect.Size;
            float plotHeightInitial = size.Height;
            float plotWidthInitial = size.Width;
            float changeHeight;
            int j;

            if (plotWidthInitial < plotHeightInitial)
            {
                /// Form's height is > newPlotWidth - so form's height needs to be decreased
                for (j = 0; j <= 10; j++)
                {
                    size = chart1.GraphPane.Chart.Rect.Size;
                    plotHeightInitial = size.Height;
                    plotWidthInitial = size.Width;
                    changeHeight = plotHeightInitial - plotWidthInitial;
                    if (plotWidthInitial - 0.01 * plotWidthInitial <= plotHeightInitial && plotHeightInitial <= plotWidthInitial + 0.01 * plotWidthInitial)
                    {
                        break; 
                    }
                    if (plotWidthInitial < plotHeightInitial)
                    {
                        this.Height = this.Height - (Convert.ToInt32(changeHeight * 0.1));
                    }
                    else
                    {
                        this.Height = this.Height - (Convert.ToInt32(changeHeight * 0.05));
                    }
                    this.chart1.Refresh();
                    plotHeightInitial = size.Height;
                }
            }
            else
            {
                /// Form's Width is > newPlotHeight - so form's Width needs to be decreased
                for (j = 0; j <= 10; j++)
                {
                    size = chart1.GraphPane.Chart.Rect.Size;
                    plotHeightInitial = size.Height;
                    plotWidthInitial = size.Width;
                    changeHeight = plotWidthInitial - plotHeightInitial;
                    if (plotHeightInitial - 0.01 * plotHeightInitial <= plotWidthInitial && plotWidthInitial <= plotHeightInitial + 0.01 * plotHeightInitial)
                    {
                        break;
                    }
                    if (plotHeightInitial < plotWidthInitial)
                    {
                        this.Width = this.Width - (Convert.ToInt32(changeHeight * 0.1));
                    }
                    else
                    {
                        this.Width = this.Width - (Convert.ToInt32(changeHeight * 0.05));
                    }
                    this.chart1.Refresh();
                    plotWidthInitial = size.Width;
                }
            }

            size = chart1.GraphPane.Chart.Rect.Size;
            plotWidthInitial = size.Width;
            plotHeightInitial = size.Height;
            float lenTotal = Math.Abs(plotWidthInitial - plotHeightInitial) * 2 / (plotWidthInitial + plotHeightInitial);
            lenTotal = lenTotal * 100.0f;
            String M1;
            M1 = "Axes lengths are scaled within ~" + lenTotal.ToString("#0") + "% of each other." + '\n';
            if (lenTotal > 1) { M1 = M1 + "Execute again If you desire attempt of greater coherence."; };
            MessageBox.Show(M1, "Scale Equal:");

        }
		private void chart1_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPntBreak2));
            this.slResizer2 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScaleEqual_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listALLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yOyAySinFXPhiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mouseWheelEmulatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.installHardKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chart1 = new ZedGraph.ZedGraphControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblInfoBox = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer2)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // slResizer2
            // 
            this.slResizer2.MainContainer = this;
            this.slResizer2.MainContainerStartSize = new System.Drawing.Size(973, 575);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.analysisToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(973, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.helpToolStripMenuItem1});
            this.openToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(38, 21);
            this.openToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.openToolStripMenuItem1.Text = "Open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click_1);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomToolStripMenuItem,
            this.settingsToolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.dataToolStripMenuItem});
            this.settingsToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
            this.settingsToolStripMenuItem.Text = "Tools";
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extentsToolStripMenuItem,
            this.inOutToolStripMenuItem,
            this.panToolStripMenuItem,
            this.scaleToolStripMenuItem});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.zoomToolStripMenuItem.Text = "Zoom/Pan";
            this.zoomToolStripMenuItem.Click += new System.EventHandler(this.ZoomPan_ToolStripMenuItem_Click);
            // 
            // extentsToolStripMenuItem
            // 
            this.extentsToolStripMenuItem.Name = "extentsToolStripMenuItem";
            this.extentsToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.extentsToolStripMenuItem.Text = "Extents";
            this.extentsToolStripMenuItem.ToolTipText = "Select this to display ALL points.";
            this.extentsToolStripMenuItem.Click += new System.EventHandler(this.ZoomExtents_ToolStripMenuItem_Click);
            // 
            // inOutToolStripMenuItem
            // 
            this.inOutToolStripMenuItem.Name = "inOutToolStripMenuItem";
            this.inOutToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.inOutToolStripMenuItem.Text = "In/Out";
            this.inOutToolStripMenuItem.ToolTipText = "explains how to Zoom.";
            this.inOutToolStripMenuItem.Click += new System.EventHandler(this.inOutToolStripMenuItem_Click);
            // 
            // panToolStripMenuItem
            // 
            this.panToolStripMenuItem.Name = "panToolStripMenuItem";
            this.panToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.panToolStripMenuItem.Text = "Pan";
            this.panToolStripMenuItem.ToolTipText = "explains how to Pan.";
            this.panToolStripMenuItem.Click += new System.EventHandler(this.panToolStripMenuItem_Click);
            // 
            // scaleToolStripMenuItem
            // 
            this.scaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ScaleEqual_ToolStripMenuItem});
            this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
            this.scaleToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.scaleToolStripMenuItem.Text = "Scale";
            // 
            // ScaleEqual_ToolStripMenuItem
            // 
            this.ScaleEqual_ToolStripMenuItem.Name = "ScaleEqual_ToolStripMenuItem";
            this.ScaleEqual_ToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.ScaleEqual_ToolStripMenuItem.Text = "Equal";
            this.ScaleEqual_ToolStripMenuItem.ToolTipText = "Make both plot axes View scaled same length.";
            this.ScaleEqual_ToolStripMenuItem.Click += new System.EventHandler(this.ScaleEqual_ToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.settingsToolStripMenuItem1.Text = "Settings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settings_ToolStripMenuItem1_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.viewToolStripMenuItem.Text = "Pick Points to View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.ShowPoints_ToolStripMenuItem_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listALLToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.dataToolStripMenuItem.Text = "Data";
            // 
            // listALLToolStripMenuItem
            // 
            this.listALLToolStripMenuItem.Name = "listALLToolStripMenuItem";
            this.listALLToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.listALLToolStripMenuItem.Text = "List ALL";
            this.listALLToolStripMenuItem.ToolTipText = "Display a listing of the raw data";
            this.listALLToolStripMenuItem.Click += new System.EventHandler(this.listALLdata_ToolStripMenuItem_Click);
            // 
            // analysisToolStripMenuItem
            // 
            this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fit_ToolStripMenuItem});
            this.analysisToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            this.analysisToolStripMenuItem.Size = new System.Drawing.Size(67, 21);
            this.analysisToolStripMenuItem.Text = "Analysis";
            this.analysisToolStripMenuItem.Click += new System.EventHandler(this.analysis_ToolStripMenuItem_Click);
            // 
            // fit_ToolStripMenuItem
            // 
            this.fit_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yOyAySinFXPhiToolStripMenuItem,
            this.lineToolStripMenuItem,
            this.clearToolStripMenuItem1});
            this.fit_ToolStripMenuItem.Name = "fit_ToolStripMenuItem";
            this.fit_ToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.fit_ToolStripMenuItem.Text = "Fit";
            this.fit_ToolStripMenuItem.ToolTipText = "Fit selected points to a selected equation; \r\n1) Use [Tools], [Pick Points to Vie" +
    "w] to select points; \r\n2) Select this { [Analysis], [Fit] } to proceed.";
            this.fit_ToolStripMenuItem.Click += new System.EventHandler(this.fit_ToolStripMenuItem_Click);
            // 
            // yOyAySinFXPhiToolStripMenuItem
            // 
            this.yOyAySinFXPhiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createToolStripMenuItem});
            this.yOyAySinFXPhiToolStripMenuItem.Name = "yOyAySinFXPhiToolStripMenuItem";
            this.yOyAySinFXPhiToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.yOyAySinFXPhiToolStripMenuItem.Text = "Sinusoid";
            this.yOyAySinFXPhiToolStripMenuItem.Click += new System.EventHandler(this.Sine_ToolStripMenuItem_Click);
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.createToolStripMenuItem.Text = "Calculate";
            this.createToolStripMenuItem.ToolTipText = "fit selected points to equation:  \r\n y = O + A * Sine[F * (x + Phi)]. ";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.SineCalculate_ToolStripMenuItem_Click);
            // 
            // lineToolStripMenuItem
            // 
            this.lineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateToolStripMenuItem});
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.lineToolStripMenuItem.Text = "Line";
            // 
            // calculateToolStripMenuItem
            // 
            this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
            this.calculateToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.calculateToolStripMenuItem.Text = "Calculate";
            this.calculateToolStripMenuItem.ToolTipText = "fit selected points to equation:  \r\n y = (M * x) + B.";
            this.calculateToolStripMenuItem.Click += new System.EventHandler(this.LineCalculate_ToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem1
            // 
            this.clearToolStripMenuItem1.Name = "clearToolStripMenuItem1";
            this.clearToolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
            this.clearToolStripMenuItem1.Text = "Clear";
            this.clearToolStripMenuItem1.ToolTipText = "Clear ALL curves from plot.";
            this.clearToolStripMenuItem1.Click += new System.EventHandler(this.clearToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem3,
            this.mouseWheelEmulatorToolStripMenuItem,
            this.installHardKeyToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(46, 21);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem3
            // 
            this.helpToolStripMenuItem3.Name = "helpToolStripMenuItem3";
            this.helpToolStripMenuItem3.Size = new System.Drawing.Size(215, 22);
            this.helpToolStripMenuItem3.Text = "Help";
            this.helpToolStripMenuItem3.Click += new System.EventHandler(this.helpToolStripMenuItem3_Click);
            // 
            // mouseWheelEmulatorToolStripMenuItem
            // 
            this.mouseWheelEmulatorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.helpToolStripMenuItem2});
            this.mouseWheelEmulatorToolStripMenuItem.Name = "mouseWheelEmulatorToolStripMenuItem";
            this.mouseWheelEmulatorToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.mouseWheelEmulatorToolStripMenuItem.Text = "Mouse Wheel emulator";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem2
            // 
            this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
            this.helpToolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
            this.helpToolStripMenuItem2.Text = "Help";
            this.helpToolStripMenuItem2.Click += new System.EventHandler(this.helpToolStripMenuItem2_Click);
            // 
            // installHardKeyToolStripMenuItem
            // 
            this.installHardKeyToolStripMenuItem.Name = "installHardKeyToolStripMenuItem";
            this.installHardKeyToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.installHardKeyToolStripMenuItem.Text = "Install HardKey";
            this.installHardKeyToolStripMenuItem.Click += new System.EventHandler(this.installHardKeyToolStripMenuItem_Click_1);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // chart1
            // 
            this.chart1.Location = new System.Drawing.Point(13, 55);
            this.chart1.Margin = new System.Windows.Forms.Padding(4);
            this.chart1.Name = "chart1";
            this.chart1.ScrollGrace = 0D;
            this.chart1.ScrollMaxX = 0D;
            this.chart1.ScrollMaxY = 0D;
            this.chart1.ScrollMaxY2 = 0D;
            this.chart1.ScrollMinX = 0D;
            this.chart1.ScrollMinY = 0D;
            this.chart1.ScrollMinY2 = 0D;
            this.chart1.Size = new System.Drawing.Size(947, 507);
            this.chart1.TabIndex = 2;
            this.chart1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.chart1_ContextMenuBuilder);
            this.chart1.Load += new System.EventHandler(this.chart1_Load);
            this.chart1.VisibleChanged += new System.EventHandler(this.chart1_VisibleChanged);
            this.chart1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chart1_KeyDown);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblInfoBox
            // 
            this.lblInfoBox.AutoEllipsis = true;
            this.lblInfoBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInfoBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoBox.Location = new System.Drawing.Point(13, 29);
            this.lblInfoBox.Name = "lblInfoBox";
            this.lblInfoBox.Size = new System.Drawing.Size(947, 22);
            this.lblInfoBox.TabIndex = 3;
            this.lblInfoBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblInfoBox, "general information; click to auto-copy to clipboard.");
            this.lblInfoBox.Click += new System.EventHandler(this.lblInfoBox_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.DefaultExt = "txt";
            // 
            // frmPntBreak2
            // 
            this.ClientSize = new System.Drawing.Size(973, 575);
            this.Controls.Add(this.lblInfoBox);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPntBreak2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPntBreak2_FormClosing);
            this.Load += new System.EventHandler(this.frmPntBreak2_Load);
            this.Shown += new System.EventHandler(this.frmPntBreak2_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPntBreak2_KeyDown);
            this.Move += new System.EventHandler(this.frmPntBreak2_Move);
            this.Resize += new System.EventHandler(this.frmPntBreak2_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.slResizer2)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
