namespace LotDSaveMan2 {
    partial class NewSession {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.prgmpath_text = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.virtpath_text = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cont = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgmpath_text
            // 
            this.prgmpath_text.Location = new System.Drawing.Point(149, 13);
            this.prgmpath_text.Name = "prgmpath_text";
            this.prgmpath_text.Size = new System.Drawing.Size(231, 20);
            this.prgmpath_text.TabIndex = 0;
            this.prgmpath_text.Text = "C:\\Program Files\\Groove Games\\Land Of The Dead\\Saves";
            this.prgmpath_text.Leave += new System.EventHandler(this.prgmpath_text_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.virtpath_text);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.prgmpath_text);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 68);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Location, location, location";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(386, 38);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Browse";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // virtpath_text
            // 
            this.virtpath_text.Location = new System.Drawing.Point(111, 40);
            this.virtpath_text.Name = "virtpath_text";
            this.virtpath_text.Size = new System.Drawing.Size(269, 20);
            this.virtpath_text.TabIndex = 4;
            this.virtpath_text.Leave += new System.EventHandler(this.virtpath_text_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "VirtualStore (Vista+)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(386, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Browse";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Program files path to saves:";
            // 
            // cont
            // 
            this.cont.Location = new System.Drawing.Point(405, 385);
            this.cont.Name = "cont";
            this.cont.Size = new System.Drawing.Size(75, 23);
            this.cont.TabIndex = 2;
            this.cont.Text = "Continue";
            this.cont.UseVisualStyleBackColor = true;
            this.cont.Click += new System.EventHandler(this.cont_Click);
            // 
            // NewSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 420);
            this.Controls.Add(this.cont);
            this.Controls.Add(this.groupBox1);
            this.Name = "NewSession";
            this.Text = "New Session";
            this.Load += new System.EventHandler(this.NewSession_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox virtpath_text;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.TextBox prgmpath_text;
        private System.Windows.Forms.Button cont;
    }
}
