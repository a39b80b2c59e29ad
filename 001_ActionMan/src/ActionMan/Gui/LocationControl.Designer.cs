namespace ActionMan.Gui
{
	partial class Location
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
			this.buttonFolder = new System.Windows.Forms.Button();
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.labelFolder = new System.Windows.Forms.Label();
			this.pnlLicense.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLicense
			// 
			this.pnlLicense.Controls.Add( this.labelFolder );
			this.pnlLicense.Controls.Add( this.textBoxFolder );
			this.pnlLicense.Controls.Add( this.buttonFolder );
			this.pnlLicense.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLicense.Location = new System.Drawing.Point( 0, 0 );
			this.pnlLicense.Name = "pnlLicense";
			this.pnlLicense.Size = new System.Drawing.Size( 600, 400 );
			this.pnlLicense.TabIndex = 2;
			// 
			// buttonFolder
			// 
			this.buttonFolder.Anchor = ((System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ));
			this.buttonFolder.Location = new System.Drawing.Point( 477, 93 );
			this.buttonFolder.Name = "buttonFolder";
			this.buttonFolder.Size = new System.Drawing.Size( 107, 23 );
			this.buttonFolder.TabIndex = 0;
			this.buttonFolder.Text = "Select";
			this.buttonFolder.UseVisualStyleBackColor = true;
			this.buttonFolder.Click += new System.EventHandler( this.buttonFolder_Click );
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.Anchor = ((System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ));
			this.textBoxFolder.Location = new System.Drawing.Point( 14, 95 );
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.Size = new System.Drawing.Size( 457, 20 );
			this.textBoxFolder.TabIndex = 1;
			this.textBoxFolder.TextChanged += new System.EventHandler( this.textBoxFolder_TextChanged );
			// 
			// labelFolder
			// 
			this.labelFolder.AutoSize = true;
			this.labelFolder.Location = new System.Drawing.Point( 11, 79 );
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size( 89, 13 );
			this.labelFolder.TabIndex = 2;
			this.labelFolder.Text = "Installation folder:";
			// 
			// Location
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.pnlLicense );
			this.Name = "Location";
			this.Size = new System.Drawing.Size( 600, 400 );
			this.pnlLicense.ResumeLayout( false );
			this.pnlLicense.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Panel pnlLicense;
		private System.Windows.Forms.Button buttonFolder;
		private System.Windows.Forms.TextBox textBoxFolder;
		private System.Windows.Forms.Label labelFolder;
	}
}
