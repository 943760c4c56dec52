namespace DEVS_DD
{
    partial class F_REPLAY
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// X버튼 누를시 Close 되지 않고 Hide 됨
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason != System.Windows.Forms.CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Visible = false;
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.previousmsg_button = new System.Windows.Forms.Button();
            this.nextmsg_button = new System.Windows.Forms.Button();
            this.frontmsg_button = new System.Windows.Forms.Button();
            this.backmsg_button = new System.Windows.Forms.Button();
            this.numBox = new System.Windows.Forms.TextBox();
            this.R_save_button = new System.Windows.Forms.Button();
            this.R_load_button = new System.Windows.Forms.Button();
            this.keyboard_event = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // previousmsg_button
            // 
            this.previousmsg_button.Location = new System.Drawing.Point(206, 7);
            this.previousmsg_button.Margin = new System.Windows.Forms.Padding(2);
            this.previousmsg_button.Name = "previousmsg_button";
            this.previousmsg_button.Size = new System.Drawing.Size(34, 27);
            this.previousmsg_button.TabIndex = 1;
            this.previousmsg_button.TabStop = false;
            this.previousmsg_button.Text = "◀";
            this.previousmsg_button.UseVisualStyleBackColor = true;
            this.previousmsg_button.Click += new System.EventHandler(this.previousmsg_button_Click);
            // 
            // nextmsg_button
            // 
            this.nextmsg_button.Location = new System.Drawing.Point(243, 7);
            this.nextmsg_button.Margin = new System.Windows.Forms.Padding(2);
            this.nextmsg_button.Name = "nextmsg_button";
            this.nextmsg_button.Size = new System.Drawing.Size(34, 27);
            this.nextmsg_button.TabIndex = 1;
            this.nextmsg_button.TabStop = false;
            this.nextmsg_button.Text = "▶";
            this.nextmsg_button.UseVisualStyleBackColor = true;
            this.nextmsg_button.Click += new System.EventHandler(this.nextmsg_button_Click);
            // 
            // frontmsg_button
            // 
            this.frontmsg_button.Font = new System.Drawing.Font("굴림", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.frontmsg_button.Location = new System.Drawing.Point(168, 7);
            this.frontmsg_button.Margin = new System.Windows.Forms.Padding(2);
            this.frontmsg_button.Name = "frontmsg_button";
            this.frontmsg_button.Size = new System.Drawing.Size(34, 27);
            this.frontmsg_button.TabIndex = 1;
            this.frontmsg_button.TabStop = false;
            this.frontmsg_button.Text = "◀◀";
            this.frontmsg_button.UseVisualStyleBackColor = true;
            this.frontmsg_button.Click += new System.EventHandler(this.frontmsg_button_Click);
            // 
            // backmsg_button
            // 
            this.backmsg_button.Font = new System.Drawing.Font("굴림", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.backmsg_button.Location = new System.Drawing.Point(281, 7);
            this.backmsg_button.Margin = new System.Windows.Forms.Padding(2);
            this.backmsg_button.Name = "backmsg_button";
            this.backmsg_button.Size = new System.Drawing.Size(34, 27);
            this.backmsg_button.TabIndex = 1;
            this.backmsg_button.TabStop = false;
            this.backmsg_button.Text = "▶▶";
            this.backmsg_button.UseVisualStyleBackColor = true;
            this.backmsg_button.Click += new System.EventHandler(this.backmsg_button_Click);
            // 
            // numBox
            // 
            this.numBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numBox.Font = new System.Drawing.Font("굴림", 14F);
            this.numBox.Location = new System.Drawing.Point(6, 8);
            this.numBox.Margin = new System.Windows.Forms.Padding(2);
            this.numBox.Name = "numBox";
            this.numBox.Size = new System.Drawing.Size(45, 29);
            this.numBox.TabIndex = 2;
            this.numBox.TabStop = false;
            this.numBox.Text = "0";
            this.numBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numBox_KeyDown);
            this.numBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numBox_KeyPress);
            // 
            // R_save_button
            // 
            this.R_save_button.Location = new System.Drawing.Point(56, 8);
            this.R_save_button.Name = "R_save_button";
            this.R_save_button.Size = new System.Drawing.Size(52, 26);
            this.R_save_button.TabIndex = 4;
            this.R_save_button.TabStop = false;
            this.R_save_button.Text = "Save";
            this.R_save_button.UseVisualStyleBackColor = true;
            this.R_save_button.Click += new System.EventHandler(this.R_save_button_Click);
            // 
            // R_load_button
            // 
            this.R_load_button.Location = new System.Drawing.Point(112, 8);
            this.R_load_button.Name = "R_load_button";
            this.R_load_button.Size = new System.Drawing.Size(52, 26);
            this.R_load_button.TabIndex = 5;
            this.R_load_button.TabStop = false;
            this.R_load_button.Text = "Load";
            this.R_load_button.UseVisualStyleBackColor = true;
            this.R_load_button.Click += new System.EventHandler(this.R_load_button_Click);
            // 
            // keyboard_event
            // 
            this.keyboard_event.BackColor = System.Drawing.SystemColors.Menu;
            this.keyboard_event.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keyboard_event.Location = new System.Drawing.Point(88, 40);
            this.keyboard_event.Name = "keyboard_event";
            this.keyboard_event.ReadOnly = true;
            this.keyboard_event.Size = new System.Drawing.Size(19, 14);
            this.keyboard_event.TabIndex = 6;
            this.keyboard_event.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.keyboard_event_PreviewKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(64, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "                ";
            // 
            // F_REPLAY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 46);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keyboard_event);
            this.Controls.Add(this.R_load_button);
            this.Controls.Add(this.R_save_button);
            this.Controls.Add(this.numBox);
            this.Controls.Add(this.backmsg_button);
            this.Controls.Add(this.frontmsg_button);
            this.Controls.Add(this.nextmsg_button);
            this.Controls.Add(this.previousmsg_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(349, 85);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(248, 85);
            this.Name = "F_REPLAY";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Replay";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button previousmsg_button;
        public System.Windows.Forms.Button nextmsg_button;
        public System.Windows.Forms.Button frontmsg_button;
        public System.Windows.Forms.Button backmsg_button;
        public System.Windows.Forms.TextBox numBox;
        private System.Windows.Forms.Button R_save_button;
        private System.Windows.Forms.Button R_load_button;
        private System.Windows.Forms.TextBox keyboard_event;
        private System.Windows.Forms.Label label1;
    }
}
