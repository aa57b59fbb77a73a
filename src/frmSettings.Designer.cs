using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PntBreak2 { 
    partial class frmSettings : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblHAxis;
        private System.Windows.Forms.ComboBox cmbHAxis;
        private System.Windows.Forms.ComboBox cmbHAxisDir;
        private System.Windows.Forms.Label lblHdecimal;
        private System.Windows.Forms.NumericUpDown nudHdecimal;
        private System.Windows.Forms.Label lblVAxis;
        private System.Windows.Forms.ComboBox cmbVAxis;
        private System.Windows.Forms.ComboBox cmbVAxisDir;
        private System.Windows.Forms.Label lblVdecimal;
        private System.Windows.Forms.NumericUpDown nudVdecimal;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbHoverName;
        private System.Windows.Forms.CheckBox cbHoverCoord;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbLabelName;
        private System.Windows.Forms.CheckBox cbLabelCoord;
        private System.Windows.Forms.Label lblEveryNth;
        private System.Windows.Forms.NumericUpDown nudEveryNth;
        private System.Windows.Forms.Button btnOK;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHAxis = new System.Windows.Forms.Label();
            this.cmbHAxis = new System.Windows.Forms.ComboBox();
            this.cmbHAxisDir = new System.Windows.Forms.ComboBox();
            this.lblHdecimal = new System.Windows.Forms.Label();
            this.nudHdecimal = new System.Windows.Forms.NumericUpDown();
            this.lblVAxis = new System.Windows.Forms.Label();
            this.cmbVAxis = new System.Windows.Forms.ComboBox();
            this.cmbVAxisDir = new System.Windows.Forms.ComboBox();
            this.lblVdecimal = new System.Windows.Forms.Label();
            this.nudVdecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbHoverName = new System.Windows.Forms.CheckBox();
            this.cbHoverCoord = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbLabelName = new System.Windows.Forms.CheckBox();
            this.cbLabelCoord = new System.Windows.Forms.CheckBox();
            this.lblEveryNth = new System.Windows.Forms.Label();
            this.nudEveryNth = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHdecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVdecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEveryNth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHAxis);
            this.groupBox1.Controls.Add(this.cmbHAxis);
            this.groupBox1.Controls.Add(this.cmbHAxisDir);
            this.groupBox1.Controls.Add(this.lblHdecimal);
            this.groupBox1.Controls.Add(this.nudHdecimal);
            this.groupBox1.Controls.Add(this.lblVAxis);
            this.groupBox1.Controls.Add(this.cmbVAxis);
            this.groupBox1.Controls.Add(this.cmbVAxisDir);
            this.groupBox1.Controls.Add(this.lblVdecimal);
            this.groupBox1.Controls.Add(this.nudVdecimal);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Plane:";
            // 
            // lblHAxis
            // 
            this.lblHAxis.AutoSize = true;
            this.lblHAxis.Location = new System.Drawing.Point(17, 27);
            this.lblHAxis.Name = "lblHAxis";
            this.lblHAxis.TabIndex = 0;
            this.lblHAxis.Text = "Horizontal=";
            // 
            // cmbHAxis
            // 
            this.cmbHAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHAxis.Location = new System.Drawing.Point(110, 24);
            this.cmbHAxis.Name = "cmbHAxis";
            this.cmbHAxis.Size = new System.Drawing.Size(80, 24);
            this.cmbHAxis.TabIndex = 1;
            this.cmbHAxis.Items.AddRange(new object[] { "Axis1", "Axis2", "Axis3" });
            // 
            // cmbHAxisDir
            // 
            this.cmbHAxisDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHAxisDir.Location = new System.Drawing.Point(200, 24);
            this.cmbHAxisDir.Name = "cmbHAxisDir";
            this.cmbHAxisDir.Size = new System.Drawing.Size(80, 24);
            this.cmbHAxisDir.TabIndex = 2;
            this.cmbHAxisDir.Items.AddRange(new object[] { "LR", "RL" });
            // 
            // lblHdecimal
            // 
            this.lblHdecimal.AutoSize = true;
            this.lblHdecimal.Location = new System.Drawing.Point(290, 27);
            this.lblHdecimal.Name = "lblHdecimal";
            this.lblHdecimal.TabIndex = 3;
            this.lblHdecimal.Text = "decimals=";
            // 
            // nudHdecimal
            // 
            this.nudHdecimal.Location = new System.Drawing.Point(362, 25);
            this.nudHdecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudHdecimal.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudHdecimal.Name = "nudHdecimal";
            this.nudHdecimal.Size = new System.Drawing.Size(52, 22);
            this.nudHdecimal.TabIndex = 4;
            // 
            // lblVAxis
            // 
            this.lblVAxis.AutoSize = true;
            this.lblVAxis.Location = new System.Drawing.Point(17, 57);
            this.lblVAxis.Name = "lblVAxis";
            this.lblVAxis.TabIndex = 5;
            this.lblVAxis.Text = "Vertical=";
            // 
            // cmbVAxis
            // 
            this.cmbVAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVAxis.Location = new System.Drawing.Point(110, 54);
            this.cmbVAxis.Name = "cmbVAxis";
            this.cmbVAxis.Size = new System.Drawing.Size(80, 24);
            this.cmbVAxis.TabIndex = 6;
            this.cmbVAxis.Items.AddRange(new object[] { "Axis1", "Axis2", "Axis3" });
            // 
            // cmbVAxisDir
            // 
            this.cmbVAxisDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVAxisDir.Location = new System.Drawing.Point(200, 54);
            this.cmbVAxisDir.Name = "cmbVAxisDir";
            this.cmbVAxisDir.Size = new System.Drawing.Size(80, 24);
            this.cmbVAxisDir.TabIndex = 7;
            this.cmbVAxisDir.Items.AddRange(new object[] { "BT", "TB" });
            // 
            // lblVdecimal
            // 
            this.lblVdecimal.AutoSize = true;
            this.lblVdecimal.Location = new System.Drawing.Point(290, 57);
            this.lblVdecimal.Name = "lblVdecimal";
            this.lblVdecimal.TabIndex = 8;
            this.lblVdecimal.Text = "decimals=";
            // 
            // nudVdecimal
            // 
            this.nudVdecimal.Location = new System.Drawing.Point(362, 55);
            this.nudVdecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudVdecimal.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudVdecimal.Name = "nudVdecimal";
            this.nudVdecimal.Size = new System.Drawing.Size(52, 22);
            this.nudVdecimal.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbHoverName);
            this.groupBox2.Controls.Add(this.cbHoverCoord);
            this.groupBox2.Location = new System.Drawing.Point(12, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 110);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hover Points:";
            // 
            // cbHoverName
            // 
            this.cbHoverName.AutoSize = true;
            this.cbHoverName.Location = new System.Drawing.Point(17, 24);
            this.cbHoverName.Name = "cbHoverName";
            this.cbHoverName.TabIndex = 0;
            this.cbHoverName.Text = "Name";
            this.cbHoverName.UseVisualStyleBackColor = true;
            // 
            // cbHoverCoord
            // 
            this.cbHoverCoord.AutoSize = true;
            this.cbHoverCoord.Location = new System.Drawing.Point(17, 50);
            this.cbHoverCoord.Name = "cbHoverCoord";
            this.cbHoverCoord.TabIndex = 1;
            this.cbHoverCoord.Text = "Coordinates";
            this.cbHoverCoord.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbLabelName);
            this.groupBox3.Controls.Add(this.cbLabelCoord);
            this.groupBox3.Controls.Add(this.lblEveryNth);
            this.groupBox3.Controls.Add(this.nudEveryNth);
            this.groupBox3.Location = new System.Drawing.Point(224, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(211, 110);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Label Points:";
            // 
            // cbLabelName
            // 
            this.cbLabelName.AutoSize = true;
            this.cbLabelName.Location = new System.Drawing.Point(17, 24);
            this.cbLabelName.Name = "cbLabelName";
            this.cbLabelName.TabIndex = 0;
            this.cbLabelName.Text = "Name";
            this.cbLabelName.UseVisualStyleBackColor = true;
            // 
            // cbLabelCoord
            // 
            this.cbLabelCoord.AutoSize = true;
            this.cbLabelCoord.Location = new System.Drawing.Point(17, 50);
            this.cbLabelCoord.Name = "cbLabelCoord";
            this.cbLabelCoord.TabIndex = 1;
            this.cbLabelCoord.Text = "Coordinates";
            this.cbLabelCoord.UseVisualStyleBackColor = true;
            // 
            // lblEveryNth
            // 
            this.lblEveryNth.AutoSize = true;
            this.lblEveryNth.Location = new System.Drawing.Point(17, 80);
            this.lblEveryNth.Name = "lblEveryNth";
            this.lblEveryNth.TabIndex = 2;
            this.lblEveryNth.Text = "every Nth point=";
            // 
            // nudEveryNth
            // 
            this.nudEveryNth.Location = new System.Drawing.Point(130, 78);
            this.nudEveryNth.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudEveryNth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEveryNth.Name = "nudEveryNth";
            this.nudEveryNth.Size = new System.Drawing.Size(60, 22);
            this.nudEveryNth.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(377, 234);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(58, 38);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 284);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSettings";
            this.Text = "PntBreak2 settings:";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudHdecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVdecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEveryNth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
