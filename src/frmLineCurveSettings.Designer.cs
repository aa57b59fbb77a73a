using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PntBreak2 { 
    partial class frmLineCurveSettings : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLineCurveDensity;
        private System.Windows.Forms.TextBox txtLineCurveDensity;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPtCoordinateY;
        private System.Windows.Forms.Label lblPtCoordinateX;
        private System.Windows.Forms.CheckBox cbConstrainPt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblPtCoordinateZ;
        private System.Windows.Forms.TextBox txtConstrainX;
        private System.Windows.Forms.TextBox txtConstrainZ;
        private System.Windows.Forms.TextBox txtConstrainY;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineCurveSettings));
            this.lblLineCurveDensity = new System.Windows.Forms.Label();
            this.txtLineCurveDensity = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbConstrainPt = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        lblPtCoordinateX = new System.Windows.Forms.Label();
        lblPtCoordinateY  = new System.Windows.Forms.Label();
        lblPtCoordinateZ  = new System.Windows.Forms.Label();
        txtConstrainX = new System.Windows.Forms.TextBox();
        txtConstrainY  = new System.Windows.Forms.TextBox();
        txtConstrainZ  = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLineCurveDensity
            // 
            this.lblLineCurveDensity.AutoSize = true;
            this.lblLineCurveDensity.Location = new System.Drawing.Point(45, 182);
            this.lblLineCurveDensity.Name = "lblLineCurveDensity";
            this.lblLineCurveDensity.Size = new System.Drawing.Size(142, 17);
            this.lblLineCurveDensity.TabIndex = 0;
            this.lblLineCurveDensity.Text = "Best-fit Line Density=";
            // 
            // txtLineCurveDensity
            // 
            this.txtLineCurveDensity.Location = new System.Drawing.Point(193, 179);
            this.txtLineCurveDensity.Name = "txtLineCurveDensity";
            this.txtLineCurveDensity.Size = new System.Drawing.Size(117, 22);
            this.txtLineCurveDensity.TabIndex = 1;
            this.txtLineCurveDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(377, 179);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(58, 38);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "Continue using the selected settings.");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtConstrainZ);
            this.groupBox1.Controls.Add(this.txtConstrainY);
            this.groupBox1.Controls.Add(this.txtConstrainX);
            this.groupBox1.Controls.Add(this.lblPtCoordinateZ);
            this.groupBox1.Controls.Add(this.lblPtCoordinateY);
            this.groupBox1.Controls.Add(this.lblPtCoordinateX);
            this.groupBox1.Controls.Add(this.cbConstrainPt);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 148);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Point constraint:";
            // 
            // cbConstrainPt
            // 
            this.cbConstrainPt.AutoSize = true;
            this.cbConstrainPt.Location = new System.Drawing.Point(20, 21);
            this.cbConstrainPt.Name = "cbConstrainPt";
            this.cbConstrainPt.Size = new System.Drawing.Size(126, 21);
            this.cbConstrainPt.TabIndex = 0;
            this.cbConstrainPt.Text = "Constrain Point";
            this.toolTip1.SetToolTip(this.cbConstrainPt, "check this to Attempt line fit through a specific point; \r\nThis will likely resul" +
        "t in NOT \"Best-Fit\"; \r\nThis wrt minimizing orthogonal distances between line and " +
        "points.");
            this.cbConstrainPt.UseVisualStyleBackColor = true;
            this.cbConstrainPt.CheckedChanged += new System.EventHandler(this.cbConstrainPt_CheckedChanged);
            // 
            // lblPtCoordinateX
            // 
            this.lblPtCoordinateX.AutoSize = true;
            this.lblPtCoordinateX.Location = new System.Drawing.Point(17, 62);
            this.lblPtCoordinateX.Name = "lblPtCoordinateX";
            this.lblPtCoordinateX.Size = new System.Drawing.Size(158, 17);
            this.lblPtCoordinateX.TabIndex = 1;
            this.lblPtCoordinateX.Text = "Point Coordinate Axis1=";
            this.lblPtCoordinateX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPtCoordinateY
            // 
            this.lblPtCoordinateY.AutoSize = true;
            this.lblPtCoordinateY.Location = new System.Drawing.Point(17, 88);
            this.lblPtCoordinateY.Name = "lblPtCoordinateY";
            this.lblPtCoordinateY.Size = new System.Drawing.Size(158, 17);
            this.lblPtCoordinateY.TabIndex = 2;
            this.lblPtCoordinateY.Text = "Point Coordinate Axis2=";
            this.lblPtCoordinateY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPtCoordinateZ
            // 
            this.lblPtCoordinateZ.AutoSize = true;
            this.lblPtCoordinateZ.Location = new System.Drawing.Point(17, 116);
            this.lblPtCoordinateZ.Name = "lblPtCoordinateZ";
            this.lblPtCoordinateZ.Size = new System.Drawing.Size(158, 17);
            this.lblPtCoordinateZ.TabIndex = 3;
            this.lblPtCoordinateZ.Text = "Point Coordinate Axis3=";
            this.lblPtCoordinateZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtConstrainX
            // 
            this.txtConstrainX.Enabled = false;
            this.txtConstrainX.Location = new System.Drawing.Point(181, 59);
            this.txtConstrainX.Name = "txtConstrainX";
            this.txtConstrainX.Size = new System.Drawing.Size(218, 22);
            this.txtConstrainX.TabIndex = 4;
            this.txtConstrainX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtConstrainX, "enter Axis1 coordinate of point desired to be colinear with Fit Line.");
            // 
            // txtConstrainY
            // 
            this.txtConstrainY.Enabled = false;
            this.txtConstrainY.Location = new System.Drawing.Point(181, 85);
            this.txtConstrainY.Name = "txtConstrainY";
            this.txtConstrainY.Size = new System.Drawing.Size(218, 22);
            this.txtConstrainY.TabIndex = 5;
            this.txtConstrainY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtConstrainY, "enter Axis2 coordinate of point desired to be colinear with Fit Line.\r\n");
            // 
            // txtConstrainZ
            // 
            this.txtConstrainZ.Enabled = false;
            this.txtConstrainZ.Location = new System.Drawing.Point(181, 113);
            this.txtConstrainZ.Name = "txtConstrainZ";
            this.txtConstrainZ.Size = new System.Drawing.Size(218, 22);
            this.txtConstrainZ.TabIndex = 6;
            this.txtConstrainZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtConstrainZ, "enter Axis3 coordinate of point desired to be colinear with Fit Line.\r\n");
            // 
            // frmLineCurveSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 228);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtLineCurveDensity);
            this.Controls.Add(this.lblLineCurveDensity);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLineCurveSettings";
            this.Text = "Best-Fit Line  settings:";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmLineCurveSettings_Load);
            this.Shown += new System.EventHandler(this.frmLineCurveSettings_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
