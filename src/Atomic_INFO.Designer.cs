namespace DEVS_DD {
    partial class Atomic_INFO {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Collections.Generic.Dictionary<int, string> var = new System.Collections.Generic.Dictionary<int, string>();

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.Panel();
            this.GB_SIGMA = new DEVS_DD.WATGroupBox();
            this.sigmapanel = new System.Windows.Forms.Panel();
            this.LB_SIGMA = new System.Windows.Forms.Label();
            this.GB_OUTPORT = new DEVS_DD.INOUTGroupBox();
            this.LB_OUTPORT = new System.Windows.Forms.Label();
            this.GB_PHASE = new DEVS_DD.WATGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LB_PHASE = new System.Windows.Forms.Label();
            this.GB_INPORT = new DEVS_DD.INOUTGroupBox();
            this.LB_INPORT = new System.Windows.Forms.Label();
            this.GB_MODEL = new DEVS_DD.WATGroupBox();
            this.panel.SuspendLayout();
            this.GB_SIGMA.SuspendLayout();
            this.sigmapanel.SuspendLayout();
            this.GB_OUTPORT.SuspendLayout();
            this.GB_PHASE.SuspendLayout();
            this.panel1.SuspendLayout();
            this.GB_INPORT.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.GB_SIGMA);
            this.panel.Controls.Add(this.GB_OUTPORT);
            this.panel.Controls.Add(this.GB_PHASE);
            this.panel.Controls.Add(this.GB_INPORT);
            this.panel.Controls.Add(this.GB_MODEL);
            this.panel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ));
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(661, 347);
            this.panel.TabIndex = 2;
            this.panel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_Scroll);
            // 
            // GB_SIGMA
            // 
            this.GB_SIGMA.BackColor = System.Drawing.SystemColors.Control;
            this.GB_SIGMA.BorderColor = System.Drawing.Color.ForestGreen;
            this.GB_SIGMA.Controls.Add(this.sigmapanel);
            this.GB_SIGMA.Font = new System.Drawing.Font("Cambria", 15F, System.Drawing.FontStyle.Bold);
            this.GB_SIGMA.Location = new System.Drawing.Point(250, 140);
            this.GB_SIGMA.Name = "GB_SIGMA";
            this.GB_SIGMA.Size = new System.Drawing.Size(170, 110);
            this.GB_SIGMA.TabIndex = 6;
            this.GB_SIGMA.TabStop = false;
            this.GB_SIGMA.Text = "sigma";
            this.GB_SIGMA.Visible = false;
            // 
            // sigmapanel
            // 
            this.sigmapanel.AutoScroll = true;
            this.sigmapanel.Controls.Add(this.LB_SIGMA);
            this.sigmapanel.Location = new System.Drawing.Point(5, 32);
            this.sigmapanel.Name = "sigmapanel";
            this.sigmapanel.Size = new System.Drawing.Size(160, 70);
            this.sigmapanel.TabIndex = 7;
            // 
            // LB_SIGMA
            // 
            this.LB_SIGMA.AutoSize = true;
            this.LB_SIGMA.Font = new System.Drawing.Font("Cambria", 13F, System.Drawing.FontStyle.Bold);
            this.LB_SIGMA.Location = new System.Drawing.Point(0, 6);
            this.LB_SIGMA.MaximumSize = new System.Drawing.Size(120, 0);
            this.LB_SIGMA.Name = "LB_SIGMA";
            this.LB_SIGMA.Size = new System.Drawing.Size(64, 21);
            this.LB_SIGMA.TabIndex = 0;
            this.LB_SIGMA.Text = "label2";
            // 
            // GB_OUTPORT
            // 
            this.GB_OUTPORT.BorderColor = System.Drawing.Color.RoyalBlue;
            this.GB_OUTPORT.Controls.Add(this.LB_OUTPORT);
            this.GB_OUTPORT.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ));
            this.GB_OUTPORT.Location = new System.Drawing.Point(430, 23);
            this.GB_OUTPORT.Name = "GB_OUTPORT";
            this.GB_OUTPORT.Size = new System.Drawing.Size(216, 76);
            this.GB_OUTPORT.TabIndex = 4;
            this.GB_OUTPORT.TabStop = false;
            this.GB_OUTPORT.Text = "outport";
            this.GB_OUTPORT.Visible = false;
            // 
            // LB_OUTPORT
            // 
            this.LB_OUTPORT.AutoSize = true;
            this.LB_OUTPORT.Font = new System.Drawing.Font("Cambria", 13F, System.Drawing.FontStyle.Bold);
            this.LB_OUTPORT.Location = new System.Drawing.Point(6, 37);
            this.LB_OUTPORT.Name = "LB_OUTPORT";
            this.LB_OUTPORT.Size = new System.Drawing.Size(64, 21);
            this.LB_OUTPORT.TabIndex = 0;
            this.LB_OUTPORT.Text = "label1";
            // 
            // GB_PHASE
            // 
            this.GB_PHASE.BorderColor = System.Drawing.Color.ForestGreen;
            this.GB_PHASE.Controls.Add(this.panel1);
            this.GB_PHASE.Font = new System.Drawing.Font("Cambria", 15F, System.Drawing.FontStyle.Bold);
            this.GB_PHASE.Location = new System.Drawing.Point(450, 140);
            this.GB_PHASE.Name = "GB_PHASE";
            this.GB_PHASE.Size = new System.Drawing.Size(170, 110);
            this.GB_PHASE.TabIndex = 5;
            this.GB_PHASE.TabStop = false;
            this.GB_PHASE.Text = "phase";
            this.GB_PHASE.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.LB_PHASE);
            this.panel1.Location = new System.Drawing.Point(5, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 70);
            this.panel1.TabIndex = 0;
            // 
            // LB_PHASE
            // 
            this.LB_PHASE.AutoSize = true;
            this.LB_PHASE.Font = new System.Drawing.Font("Cambria", 13F, System.Drawing.FontStyle.Bold);
            this.LB_PHASE.Location = new System.Drawing.Point(0, 6);
            this.LB_PHASE.MaximumSize = new System.Drawing.Size(120, 0);
            this.LB_PHASE.Name = "LB_PHASE";
            this.LB_PHASE.Size = new System.Drawing.Size(64, 21);
            this.LB_PHASE.TabIndex = 0;
            this.LB_PHASE.Text = "label3";
            // 
            // GB_INPORT
            // 
            this.GB_INPORT.BackColor = System.Drawing.SystemColors.Control;
            this.GB_INPORT.BorderColor = System.Drawing.Color.RoyalBlue;
            this.GB_INPORT.Controls.Add(this.LB_INPORT);
            this.GB_INPORT.Font = new System.Drawing.Font("Cambria", 15F, System.Drawing.FontStyle.Bold);
            this.GB_INPORT.Location = new System.Drawing.Point(30, 23);
            this.GB_INPORT.Name = "GB_INPORT";
            this.GB_INPORT.Size = new System.Drawing.Size(220, 76);
            this.GB_INPORT.TabIndex = 3;
            this.GB_INPORT.TabStop = false;
            this.GB_INPORT.Text = "inport";
            this.GB_INPORT.Visible = false;
            // 
            // LB_INPORT
            // 
            this.LB_INPORT.AutoSize = true;
            this.LB_INPORT.Font = new System.Drawing.Font("Cambria", 13F, System.Drawing.FontStyle.Bold);
            this.LB_INPORT.Location = new System.Drawing.Point(6, 37);
            this.LB_INPORT.Name = "LB_INPORT";
            this.LB_INPORT.Size = new System.Drawing.Size(64, 21);
            this.LB_INPORT.TabIndex = 0;
            this.LB_INPORT.Text = "label1";
            // 
            // GB_MODEL
            // 
            this.GB_MODEL.BackColor = System.Drawing.Color.Wheat;
            this.GB_MODEL.BorderColor = System.Drawing.Color.RoyalBlue;
            this.GB_MODEL.Font = new System.Drawing.Font("Cambria", 15F, System.Drawing.FontStyle.Bold);
            this.GB_MODEL.Location = new System.Drawing.Point(250, 7);
            this.GB_MODEL.Name = "GB_MODEL";
            this.GB_MODEL.Size = new System.Drawing.Size(180, 110);
            this.GB_MODEL.TabIndex = 2;
            this.GB_MODEL.TabStop = false;
            this.GB_MODEL.Text = "MODEL";
            this.GB_MODEL.Visible = false;
            // 
            // Atomic_INFO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "Atomic_INFO";
            this.Size = new System.Drawing.Size(669, 350);
            this.panel.ResumeLayout(false);
            this.GB_SIGMA.ResumeLayout(false);
            this.sigmapanel.ResumeLayout(false);
            this.sigmapanel.PerformLayout();
            this.GB_OUTPORT.ResumeLayout(false);
            this.GB_OUTPORT.PerformLayout();
            this.GB_PHASE.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GB_INPORT.ResumeLayout(false);
            this.GB_INPORT.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public PanelBox[] VariablePanels;
        public WATGroupBox[] GB_VAR;
        public LabelBox[] LB_VAR;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label LB_OUTPORT;
        private System.Windows.Forms.Label LB_PHASE;
        private System.Windows.Forms.Label LB_INPORT;
        private INOUTGroupBox GB_INPORT;
        private INOUTGroupBox GB_OUTPORT;
        private WATGroupBox GB_PHASE;
        private WATGroupBox GB_SIGMA;
        private WATGroupBox GB_MODEL;
        private System.Windows.Forms.Label LB_SIGMA;
        private System.Windows.Forms.Panel sigmapanel;
        private System.Windows.Forms.Panel panel1;
    }
}
