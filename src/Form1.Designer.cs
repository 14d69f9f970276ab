namespace forehead
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_connect = new System.Windows.Forms.Button();
            this.listView_tempdata = new System.Windows.Forms.ListView();
            this.label_date = new System.Windows.Forms.Label();
            this.label_tempdata = new System.Windows.Forms.Label();
            this.panel_tempdata = new System.Windows.Forms.Panel();
            this.panel_tempstatus = new System.Windows.Forms.Panel();
            this.label_status = new System.Windows.Forms.Label();
            this.label_tempformat = new System.Windows.Forms.Label();
            this.label_workmode = new System.Windows.Forms.Label();
            this.button_chinese = new System.Windows.Forms.Button();
            this.button_english = new System.Windows.Forms.Button();
            this.label_warning = new System.Windows.Forms.Label();
            this.textBox_warn = new System.Windows.Forms.TextBox();
            this.label_unit = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.textBox_lowwarn = new System.Windows.Forms.TextBox();
            this.label_lowuint = new System.Windows.Forms.Label();
            this.label_tempformatmod = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_warnfadown = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_warnfaup = new System.Windows.Forms.TextBox();
            this.label_workmodemod = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button_clear = new System.Windows.Forms.Button();
            this.button_japan = new System.Windows.Forms.Button();
            this.button_Spanish = new System.Windows.Forms.Button();
            this.panel_tempdata.SuspendLayout();
            this.panel_tempstatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_com
            // 
            this.comboBox_com.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_com.FormattingEnabled = true;
            this.comboBox_com.Location = new System.Drawing.Point(90, 27);
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.Size = new System.Drawing.Size(85, 28);
            this.comboBox_com.TabIndex = 0;
            this.comboBox_com.DropDown += new System.EventHandler(this.comboBox_com_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(35, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "COM:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // button_connect
            // 
            this.button_connect.Location = new System.Drawing.Point(246, 26);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(111, 29);
            this.button_connect.TabIndex = 2;
            this.button_connect.Text = "连接设备";
            this.button_connect.UseVisualStyleBackColor = true;
            this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // listView_tempdata
            // 
            this.listView_tempdata.HideSelection = false;
            this.listView_tempdata.Location = new System.Drawing.Point(30, 286);
            this.listView_tempdata.Name = "listView_tempdata";
            this.listView_tempdata.Size = new System.Drawing.Size(400, 382);
            this.listView_tempdata.TabIndex = 3;
            this.listView_tempdata.UseCompatibleStateImageBehavior = false;
            this.listView_tempdata.View = System.Windows.Forms.View.Details;
            this.listView_tempdata.SelectedIndexChanged += new System.EventHandler(this.listView_tempdata_SelectedIndexChanged);
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_date.Location = new System.Drawing.Point(33, 257);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(279, 25);
            this.label_date.TabIndex = 4;
            this.label_date.Text = "2020年5月18日温度采集信息表";
            // 
            // label_tempdata
            // 
            this.label_tempdata.AutoSize = true;
            this.label_tempdata.BackColor = System.Drawing.Color.Transparent;
            this.label_tempdata.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tempdata.ForeColor = System.Drawing.Color.White;
            this.label_tempdata.Location = new System.Drawing.Point(5, 43);
            this.label_tempdata.Name = "label_tempdata";
            this.label_tempdata.Size = new System.Drawing.Size(175, 62);
            this.label_tempdata.TabIndex = 5;
            this.label_tempdata.Text = "36.5°C";
            this.label_tempdata.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_tempdata
            // 
            this.panel_tempdata.BackColor = System.Drawing.Color.Lime;
            this.panel_tempdata.Controls.Add(this.label_tempdata);
            this.panel_tempdata.Location = new System.Drawing.Point(32, 105);
            this.panel_tempdata.Name = "panel_tempdata";
            this.panel_tempdata.Size = new System.Drawing.Size(184, 149);
            this.panel_tempdata.TabIndex = 6;
            // 
            // panel_tempstatus
            // 
            this.panel_tempstatus.BackColor = System.Drawing.Color.Lime;
            this.panel_tempstatus.Controls.Add(this.label_status);
            this.panel_tempstatus.Location = new System.Drawing.Point(246, 105);
            this.panel_tempstatus.Name = "panel_tempstatus";
            this.panel_tempstatus.Size = new System.Drawing.Size(184, 149);
            this.panel_tempstatus.TabIndex = 7;
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.BackColor = System.Drawing.Color.Transparent;
            this.label_status.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_status.ForeColor = System.Drawing.Color.White;
            this.label_status.Location = new System.Drawing.Point(4, 43);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(123, 62);
            this.label_status.TabIndex = 5;
            this.label_status.Text = "正常";
            this.label_status.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_tempformat
            // 
            this.label_tempformat.AutoSize = true;
            this.label_tempformat.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tempformat.Location = new System.Drawing.Point(470, 286);
            this.label_tempformat.Name = "label_tempformat";
            this.label_tempformat.Size = new System.Drawing.Size(145, 27);
            this.label_tempformat.TabIndex = 11;
            this.label_tempformat.Text = "        温度格式:";
            // 
            // label_workmode
            // 
            this.label_workmode.AutoSize = true;
            this.label_workmode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_workmode.Location = new System.Drawing.Point(481, 355);
            this.label_workmode.Name = "label_workmode";
            this.label_workmode.Size = new System.Drawing.Size(133, 27);
            this.label_workmode.TabIndex = 15;
            this.label_workmode.Text = "      工作模式:";
            // 
            // button_chinese
            // 
            this.button_chinese.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_chinese.Location = new System.Drawing.Point(517, 124);
            this.button_chinese.Name = "button_chinese";
            this.button_chinese.Size = new System.Drawing.Size(82, 33);
            this.button_chinese.TabIndex = 16;
            this.button_chinese.Text = "中文";
            this.button_chinese.UseVisualStyleBackColor = true;
            this.button_chinese.Click += new System.EventHandler(this.button_chinese_Click);
            // 
            // button_english
            // 
            this.button_english.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_english.Location = new System.Drawing.Point(517, 167);
            this.button_english.Name = "button_english";
            this.button_english.Size = new System.Drawing.Size(82, 33);
            this.button_english.TabIndex = 17;
            this.button_english.Text = "English";
            this.button_english.UseVisualStyleBackColor = true;
            this.button_english.Click += new System.EventHandler(this.button_english_Click);
            // 
            // label_warning
            // 
            this.label_warning.AutoSize = true;
            this.label_warning.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_warning.Location = new System.Drawing.Point(577, 413);
            this.label_warning.Name = "label_warning";
            this.label_warning.Size = new System.Drawing.Size(54, 28);
            this.label_warning.TabIndex = 19;
            this.label_warning.Text = "报警";
            // 
            // textBox_warn
            // 
            this.textBox_warn.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_warn.Location = new System.Drawing.Point(517, 453);
            this.textBox_warn.MaxLength = 5;
            this.textBox_warn.Name = "textBox_warn";
            this.textBox_warn.Size = new System.Drawing.Size(54, 35);
            this.textBox_warn.TabIndex = 20;
            this.textBox_warn.Text = "37.3";
            this.textBox_warn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_warn.Enter += new System.EventHandler(this.textBox_warn_Enter);
            this.textBox_warn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_warn_KeyPress);
            this.textBox_warn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_warn_KeyUp);
            this.textBox_warn.Leave += new System.EventHandler(this.textBox_warn_Leave);
            // 
            // label_unit
            // 
            this.label_unit.AutoSize = true;
            this.label_unit.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_unit.Location = new System.Drawing.Point(572, 458);
            this.label_unit.Name = "label_unit";
            this.label_unit.Size = new System.Drawing.Size(42, 21);
            this.label_unit.TabIndex = 21;
            this.label_unit.Text = "°C";
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(48, 691);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(83, 33);
            this.button_save.TabIndex = 25;
            this.button_save.Text = "另存为";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // textBox_lowwarn
            // 
            this.textBox_lowwarn.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_lowwarn.Location = new System.Drawing.Point(517, 494);
            this.textBox_lowwarn.Name = "textBox_lowwarn";
            this.textBox_lowwarn.Size = new System.Drawing.Size(54, 34);
            this.textBox_lowwarn.TabIndex = 27;
            this.textBox_lowwarn.Text = "35.5";
            this.textBox_lowwarn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_lowwarn.Enter += new System.EventHandler(this.textBox_lowwarn_Enter);
            this.textBox_lowwarn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_lowwarn_KeyPress);
            this.textBox_lowwarn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_lowwarn_KeyUp);
            this.textBox_lowwarn.Leave += new System.EventHandler(this.textBox_lowwarn_Leave);
            // 
            // label_lowuint
            // 
            this.label_lowuint.AutoSize = true;
            this.label_lowuint.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_lowuint.Location = new System.Drawing.Point(572, 500);
            this.label_lowuint.Name = "label_lowuint";
            this.label_lowuint.Size = new System.Drawing.Size(42, 21);
            this.label_lowuint.TabIndex = 28;
            this.label_lowuint.Text = "°C";
            // 
            // label_tempformatmod
            // 
            this.label_tempformatmod.AutoSize = true;
            this.label_tempformatmod.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_tempformatmod.Location = new System.Drawing.Point(613, 286);
            this.label_tempformatmod.Name = "label_tempformatmod";
            this.label_tempformatmod.Size = new System.Drawing.Size(93, 27);
            this.label_tempformatmod.TabIndex = 0;
            this.label_tempformatmod.Text = "摄氏度°C";
            this.label_tempformatmod.Click += new System.EventHandler(this.label2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(755, 500);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 21);
            this.label4.TabIndex = 32;
            this.label4.Text = "°F";
            // 
            // textBox_warnfadown
            // 
            this.textBox_warnfadown.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_warnfadown.Location = new System.Drawing.Point(696, 491);
            this.textBox_warnfadown.Name = "textBox_warnfadown";
            this.textBox_warnfadown.Size = new System.Drawing.Size(56, 34);
            this.textBox_warnfadown.TabIndex = 31;
            this.textBox_warnfadown.Text = "95.9";
            this.textBox_warnfadown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_warnfadown.Enter += new System.EventHandler(this.textBox_warnfaup_Enter);
            this.textBox_warnfadown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_warnfadown_KeyPress);
            this.textBox_warnfadown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_warnfadown_KeyUp);
            this.textBox_warnfadown.Leave += new System.EventHandler(this.textBox_warnfadown_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(755, 458);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 21);
            this.label5.TabIndex = 30;
            this.label5.Text = "°F";
            // 
            // textBox_warnfaup
            // 
            this.textBox_warnfaup.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_warnfaup.Location = new System.Drawing.Point(696, 453);
            this.textBox_warnfaup.MaxLength = 5;
            this.textBox_warnfaup.Name = "textBox_warnfaup";
            this.textBox_warnfaup.Size = new System.Drawing.Size(56, 35);
            this.textBox_warnfaup.TabIndex = 29;
            this.textBox_warnfaup.Text = "99.1";
            this.textBox_warnfaup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_warnfaup.Enter += new System.EventHandler(this.textBox_warnfaup_Enter);
            this.textBox_warnfaup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_warnfaup_KeyPress);
            this.textBox_warnfaup.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_warnfaup_KeyUp);
            this.textBox_warnfaup.Leave += new System.EventHandler(this.textBox_warnfaup_Leave);
            // 
            // label_workmodemod
            // 
            this.label_workmodemod.AutoSize = true;
            this.label_workmodemod.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_workmodemod.Location = new System.Drawing.Point(613, 356);
            this.label_workmodemod.Name = "label_workmodemod";
            this.label_workmodemod.Size = new System.Drawing.Size(92, 27);
            this.label_workmodemod.TabIndex = 0;
            this.label_workmodemod.Text = "体温模式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(431, 457);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 27);
            this.label2.TabIndex = 33;
            this.label2.Text = "上限";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(615, 458);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 27);
            this.label3.TabIndex = 34;
            this.label3.Text = "上限";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(431, 498);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 27);
            this.label6.TabIndex = 35;
            this.label6.Text = "下限";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(617, 494);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 27);
            this.label7.TabIndex = 36;
            this.label7.Text = "下限";
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(288, 691);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(83, 33);
            this.button_clear.TabIndex = 37;
            this.button_clear.Text = "清空";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // button_japan
            // 
            this.button_japan.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_japan.Location = new System.Drawing.Point(605, 124);
            this.button_japan.Name = "button_japan";
            this.button_japan.Size = new System.Drawing.Size(88, 33);
            this.button_japan.TabIndex = 38;
            this.button_japan.Text = "日本語";
            this.button_japan.UseVisualStyleBackColor = true;
            this.button_japan.Click += new System.EventHandler(this.button_japan_Click);
            // 
            // button_Spanish
            // 
            this.button_Spanish.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Spanish.Location = new System.Drawing.Point(605, 167);
            this.button_Spanish.Name = "button_Spanish";
            this.button_Spanish.Size = new System.Drawing.Size(88, 33);
            this.button_Spanish.TabIndex = 39;
            this.button_Spanish.Text = "español";
            this.button_Spanish.UseVisualStyleBackColor = true;
            this.button_Spanish.Click += new System.EventHandler(this.button_Spanish_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(803, 736);
            this.Controls.Add(this.button_Spanish);
            this.Controls.Add(this.button_japan);
            this.Controls.Add(this.button_clear);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_workmodemod);
            this.Controls.Add(this.label_tempformatmod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_warnfadown);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_warnfaup);
            this.Controls.Add(this.label_lowuint);
            this.Controls.Add(this.textBox_lowwarn);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_unit);
            this.Controls.Add(this.textBox_warn);
            this.Controls.Add(this.label_warning);
            this.Controls.Add(this.button_english);
            this.Controls.Add(this.button_chinese);
            this.Controls.Add(this.label_workmode);
            this.Controls.Add(this.label_tempformat);
            this.Controls.Add(this.panel_tempstatus);
            this.Controls.Add(this.panel_tempdata);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.listView_tempdata);
            this.Controls.Add(this.button_connect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_com);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "GP-100红外测温仪 -store.example";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel_tempdata.ResumeLayout(false);
            this.panel_tempdata.PerformLayout();
            this.panel_tempstatus.ResumeLayout(false);
            this.panel_tempstatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_com;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_connect;
        private System.Windows.Forms.ListView listView_tempdata;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.Label label_tempdata;
        private System.Windows.Forms.Panel panel_tempdata;
        private System.Windows.Forms.Panel panel_tempstatus;
        private System.Windows.Forms.Label label_status;
        private System.Windows.Forms.Label label_tempformat;
        private System.Windows.Forms.Label label_workmode;
        private System.Windows.Forms.Button button_chinese;
        private System.Windows.Forms.Button button_english;
        private System.Windows.Forms.Label label_warning;
        private System.Windows.Forms.TextBox textBox_warn;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.TextBox textBox_lowwarn;
        private System.Windows.Forms.Label label_lowuint;
        private System.Windows.Forms.Label label_tempformatmod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_warnfadown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_warnfaup;
        private System.Windows.Forms.Label label_workmodemod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.Button button_japan;
        private System.Windows.Forms.Button button_Spanish;
    }
}
