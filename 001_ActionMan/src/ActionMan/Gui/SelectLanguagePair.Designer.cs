namespace ActionMan.Gui
{
	partial class SelectLanguagePair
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
			this.lblText = new System.Windows.Forms.Label();
			this.flpChoices = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblText.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.lblText.Location = new System.Drawing.Point( 0, 0 );
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size( 405, 21 );
			this.lblText.TabIndex = 0;
			this.lblText.Text = "Выберите языковую пару:";
			// 
			// flpChoices
			// 
			this.flpChoices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpChoices.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpChoices.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.flpChoices.Location = new System.Drawing.Point( 0, 21 );
			this.flpChoices.Name = "flpChoices";
			this.flpChoices.Padding = new System.Windows.Forms.Padding( 15, 5, 0, 0 );
			this.flpChoices.Size = new System.Drawing.Size( 405, 198 );
			this.flpChoices.TabIndex = 1;
			// 
			// SelectLanguagePair
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.flpChoices );
			this.Controls.Add( this.lblText );
			this.Name = "SelectLanguagePair";
			this.Size = new System.Drawing.Size( 405, 219 );
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.FlowLayoutPanel flpChoices;
	}
}
