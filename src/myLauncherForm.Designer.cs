namespace ListScreenResolutions
{
    partial class myLauncherForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( myLauncherForm ) );
            this.myResolutionComboBox = new System.Windows.Forms.ComboBox( );
            this.myStartButton = new System.Windows.Forms.Button( );
            this.myFullscreenCheckbox = new System.Windows.Forms.CheckBox( );
            this.myResolutionLabel = new System.Windows.Forms.Label( );
            this.myVsyncCheckbox = new System.Windows.Forms.CheckBox( );
            this.myBannerBitmap = new System.Windows.Forms.PictureBox( );
            this.myShadowComboBox = new System.Windows.Forms.ComboBox( );
            this.myShadowLabel = new System.Windows.Forms.Label( );
            ( (System.ComponentModel.ISupportInitialize)( this.myBannerBitmap ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // myResolutionComboBox
            // 
            this.myResolutionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myResolutionComboBox.FormattingEnabled = true;
            this.myResolutionComboBox.Location = new System.Drawing.Point( 15 , 222 );
            this.myResolutionComboBox.Name = "myResolutionComboBox";
            this.myResolutionComboBox.Size = new System.Drawing.Size( 121 , 21 );
            this.myResolutionComboBox.TabIndex = 1;
            // 
            // myStartButton
            // 
            this.myStartButton.Location = new System.Drawing.Point( 639 , 279 );
            this.myStartButton.Name = "myStartButton";
            this.myStartButton.Size = new System.Drawing.Size( 75 , 23 );
            this.myStartButton.TabIndex = 0;
            this.myStartButton.Text = "Start";
            this.myStartButton.UseVisualStyleBackColor = true;
            this.myStartButton.Click += new System.EventHandler( this.myStartButton_Click );
            // 
            // myFullscreenCheckbox
            // 
            this.myFullscreenCheckbox.AutoSize = true;
            this.myFullscreenCheckbox.Location = new System.Drawing.Point( 18 , 260 );
            this.myFullscreenCheckbox.Name = "myFullscreenCheckbox";
            this.myFullscreenCheckbox.Size = new System.Drawing.Size( 74 , 17 );
            this.myFullscreenCheckbox.TabIndex = 2;
            this.myFullscreenCheckbox.Text = "Fullscreen";
            this.myFullscreenCheckbox.UseVisualStyleBackColor = true;
            // 
            // myResolutionLabel
            // 
            this.myResolutionLabel.AutoSize = true;
            this.myResolutionLabel.Location = new System.Drawing.Point( 12 , 206 );
            this.myResolutionLabel.Name = "myResolutionLabel";
            this.myResolutionLabel.Size = new System.Drawing.Size( 57 , 13 );
            this.myResolutionLabel.TabIndex = 3;
            this.myResolutionLabel.Text = "Resolution";
            // 
            // myVsyncCheckbox
            // 
            this.myVsyncCheckbox.AutoSize = true;
            this.myVsyncCheckbox.Location = new System.Drawing.Point( 18 , 283 );
            this.myVsyncCheckbox.Name = "myVsyncCheckbox";
            this.myVsyncCheckbox.Size = new System.Drawing.Size( 55 , 17 );
            this.myVsyncCheckbox.TabIndex = 3;
            this.myVsyncCheckbox.Text = "Vsync";
            this.myVsyncCheckbox.UseVisualStyleBackColor = true;
            // 
            // myBannerBitmap
            // 
            this.myBannerBitmap.ImageLocation = "data/Sprites/Launcher.jpg";
            this.myBannerBitmap.Location = new System.Drawing.Point( 9 , 9 );
            this.myBannerBitmap.Margin = new System.Windows.Forms.Padding( 0 );
            this.myBannerBitmap.Name = "myBannerBitmap";
            this.myBannerBitmap.Size = new System.Drawing.Size( 705 , 192 );
            this.myBannerBitmap.TabIndex = 4;
            this.myBannerBitmap.TabStop = false;
            // 
            // myShadowComboBox
            // 
            this.myShadowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myShadowComboBox.FormattingEnabled = true;
            this.myShadowComboBox.Location = new System.Drawing.Point( 145 , 222 );
            this.myShadowComboBox.Name = "myShadowComboBox";
            this.myShadowComboBox.Size = new System.Drawing.Size( 121 , 21 );
            this.myShadowComboBox.TabIndex = 1;
            // 
            // myShadowLabel
            // 
            this.myShadowLabel.AutoSize = true;
            this.myShadowLabel.Location = new System.Drawing.Point( 142 , 206 );
            this.myShadowLabel.Name = "myShadowLabel";
            this.myShadowLabel.Size = new System.Drawing.Size( 51 , 13 );
            this.myShadowLabel.TabIndex = 3;
            this.myShadowLabel.Text = "Shadows";
            // 
            // myLauncherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 724 , 308 );
            this.Controls.Add( this.myBannerBitmap );
            this.Controls.Add( this.myShadowLabel );
            this.Controls.Add( this.myResolutionLabel );
            this.Controls.Add( this.myVsyncCheckbox );
            this.Controls.Add( this.myFullscreenCheckbox );
            this.Controls.Add( this.myShadowComboBox );
            this.Controls.Add( this.myStartButton );
            this.Controls.Add( this.myResolutionComboBox );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "myLauncherForm";
            this.Text = "Transphoria Launcher";
            this.Load += new System.EventHandler( this.myLauncherForm_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.myBannerBitmap ) ).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );

        }

        #endregion

        private System.Windows.Forms.ComboBox myResolutionComboBox;
        private System.Windows.Forms.Button myStartButton;
        private System.Windows.Forms.CheckBox myFullscreenCheckbox;
        private System.Windows.Forms.Label myResolutionLabel;
        private System.Windows.Forms.CheckBox myVsyncCheckbox;
        private System.Windows.Forms.PictureBox myBannerBitmap;
        private System.Windows.Forms.ComboBox myShadowComboBox;
        private System.Windows.Forms.Label myShadowLabel;
    }
}
