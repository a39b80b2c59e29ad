namespace ActionMan.Gui
{
	partial class License
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlLicense = new System.Windows.Forms.Panel();
			this.rtbLicense = new System.Windows.Forms.RichTextBox();
			this.cbLicense = new System.Windows.Forms.CheckBox();
			this.lblLicense = new System.Windows.Forms.Label();
			this.pnlLicense.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLicense
			// 
			this.pnlLicense.Controls.Add( this.rtbLicense );
			this.pnlLicense.Controls.Add( this.cbLicense );
			this.pnlLicense.Controls.Add( this.lblLicense );
			this.pnlLicense.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLicense.Location = new System.Drawing.Point( 0, 0 );
			this.pnlLicense.Name = "pnlLicense";
			this.pnlLicense.Size = new System.Drawing.Size( 405, 219 );
			this.pnlLicense.TabIndex = 2;
			// 
			// rtbLicense
			// 
			this.rtbLicense.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbLicense.Location = new System.Drawing.Point( 0, 22 );
			this.rtbLicense.Name = "rtbLicense";
			this.rtbLicense.ReadOnly = true;
			this.rtbLicense.Size = new System.Drawing.Size( 405, 171 );
			this.rtbLicense.TabIndex = 2;
			this.rtbLicense.Text = "";
			// 
			// cbLicense
			// 
			this.cbLicense.AutoSize = true;
			this.cbLicense.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cbLicense.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.cbLicense.Location = new System.Drawing.Point( 0, 193 );
			this.cbLicense.Name = "cbLicense";
			this.cbLicense.Padding = new System.Windows.Forms.Padding( 0, 5, 0, 0 );
			this.cbLicense.Size = new System.Drawing.Size( 405, 26 );
			this.cbLicense.TabIndex = 1;
			this.cbLicense.Text = "Я согласен с условиями лицензионного соглашения.";
			this.cbLicense.UseVisualStyleBackColor = true;
			this.cbLicense.CheckedChanged += new System.EventHandler( this.cbLicense_CheckedChanged );
			// 
			// lblLicense
			// 
			this.lblLicense.AutoSize = true;
			this.lblLicense.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLicense.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.lblLicense.Location = new System.Drawing.Point( 0, 0 );
			this.lblLicense.Name = "lblLicense";
			this.lblLicense.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 5 );
			this.lblLicense.Size = new System.Drawing.Size( 404, 22 );
			this.lblLicense.TabIndex = 0;
			this.lblLicense.Text = "Пожалуйста, внимательно прочитайте лицензионное соглашение.";
			// 
			// License
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.pnlLicense );
			this.Name = "License";
			this.Size = new System.Drawing.Size( 405, 219 );
			this.pnlLicense.ResumeLayout( false );
			this.pnlLicense.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Panel pnlLicense;
		private System.Windows.Forms.RichTextBox rtbLicense;
		private System.Windows.Forms.CheckBox cbLicense;
		private System.Windows.Forms.Label lblLicense;
	}
}
