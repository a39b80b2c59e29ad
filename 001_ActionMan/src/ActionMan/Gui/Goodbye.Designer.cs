namespace ActionMan.Gui
{
	partial class Goodbye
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
			this.pnlText = new System.Windows.Forms.Panel();
			this.lblText = new System.Windows.Forms.Label();
			this.bnSave = new System.Windows.Forms.Button();
			this.lblSaveData = new System.Windows.Forms.Label();
			this.tlpSave = new System.Windows.Forms.TableLayoutPanel();
			this.pnlText.SuspendLayout();
			this.tlpSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlText
			// 
			this.pnlText.Controls.Add( this.lblText );
			this.pnlText.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlText.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.pnlText.Location = new System.Drawing.Point( 0, 0 );
			this.pnlText.Name = "pnlText";
			this.pnlText.Size = new System.Drawing.Size( 405, 101 );
			this.pnlText.TabIndex = 0;
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblText.Location = new System.Drawing.Point( 0, 0 );
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size( 405, 116 );
			this.lblText.TabIndex = 0;
			this.lblText.Text = "Эта программа удалит \"{0}\" с Вашего компьютера. Для " +
    "продолжения нажмите кнопку \"Далее\".";
			// 
			// bnSave
			// 
			this.bnSave.AutoSize = true;
			this.bnSave.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.bnSave.Location = new System.Drawing.Point( 321, 3 );
			this.bnSave.Name = "bnSave";
			this.bnSave.Size = new System.Drawing.Size( 81, 27 );
			this.bnSave.TabIndex = 1;
			this.bnSave.Text = "Сохранить";
			this.bnSave.UseVisualStyleBackColor = true;
			this.bnSave.Click += new System.EventHandler( this.bnSave_Click );
			// 
			// lblSaveData
			// 
			this.lblSaveData.AutoSize = true;
			this.lblSaveData.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSaveData.Font = new System.Drawing.Font( "Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)( 0 )) );
			this.lblSaveData.Location = new System.Drawing.Point( 3, 0 );
			this.lblSaveData.Name = "lblSaveData";
			this.lblSaveData.Size = new System.Drawing.Size( 312, 34 );
			this.lblSaveData.TabIndex = 0;
			this.lblSaveData.Text = "Для сохранения Ваших личных лингвистических настроек нажмите кнопку Сохр" +
    "анить.";
			// 
			// tlpSave
			// 
			this.tlpSave.ColumnCount = 2;
			this.tlpSave.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tlpSave.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.tlpSave.Controls.Add( this.bnSave, 1, 0 );
			this.tlpSave.Controls.Add( this.lblSaveData, 0, 0 );
			this.tlpSave.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tlpSave.Location = new System.Drawing.Point( 0, 119 );
			this.tlpSave.Name = "tlpSave";
			this.tlpSave.RowCount = 1;
			this.tlpSave.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tlpSave.Size = new System.Drawing.Size( 405, 100 );
			this.tlpSave.TabIndex = 2;
			// 
			// Goodbye
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.tlpSave );
			this.Controls.Add( this.pnlText );
			this.Name = "Goodbye";
			this.Size = new System.Drawing.Size( 405, 219 );
			this.pnlText.ResumeLayout( false );
			this.tlpSave.ResumeLayout( false );
			this.tlpSave.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Panel pnlText;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Button bnSave;
		private System.Windows.Forms.Label lblSaveData;
		private System.Windows.Forms.TableLayoutPanel tlpSave;
	}
}
