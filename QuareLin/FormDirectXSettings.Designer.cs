namespace QuareLin
{
    partial class FormDirectXSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDirectXSettings));
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageAxes = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelAxis = new System.Windows.Forms.FlowLayoutPanel();
            this.controlJoystickAxisTitle2 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxisTitle();
            this.controlJoystickAxis1 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.controlJoystickAxis2 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.controlJoystickAxis3 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.controlJoystickAxis4 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.controlJoystickAxis5 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.controlJoystickAxis6 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.controlJoystickAxis7 = new ValvovanWindowsFormsControlLibrary.ControlJoystickAxis();
            this.tabPageButtons = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.controlJoystickButton1 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton3 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton2 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton4 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton5 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton6 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton7 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton8 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton9 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton10 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton11 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton12 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton13 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton14 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton15 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton16 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton17 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton18 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton19 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickButton20 = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.tabPagePointOfView = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelPovs = new System.Windows.Forms.FlowLayoutPanel();
            this.controlJoystickPovUp = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickPovDown = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickPovLeft = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.controlJoystickPovRight = new ValvovanWindowsFormsControlLibrary.ControlJoystickButton();
            this.tabPageCameras = new System.Windows.Forms.TabPage();
            this.controlCamera = new ValvovanWindowsFormsControlLibrary.ControlCamera();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tabControlSettings.SuspendLayout();
            this.tabPageAxes.SuspendLayout();
            this.flowLayoutPanelAxis.SuspendLayout();
            this.tabPageButtons.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.tabPagePointOfView.SuspendLayout();
            this.flowLayoutPanelPovs.SuspendLayout();
            this.tabPageCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageAxes);
            this.tabControlSettings.Controls.Add(this.tabPageButtons);
            this.tabControlSettings.Controls.Add(this.tabPagePointOfView);
            this.tabControlSettings.Controls.Add(this.tabPageCameras);
            this.tabControlSettings.Location = new System.Drawing.Point(13, 13);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(651, 568);
            this.tabControlSettings.TabIndex = 0;
            // 
            // tabPageAxes
            // 
            this.tabPageAxes.Controls.Add(this.flowLayoutPanelAxis);
            this.tabPageAxes.Location = new System.Drawing.Point(4, 22);
            this.tabPageAxes.Name = "tabPageAxes";
            this.tabPageAxes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPageAxes.Size = new System.Drawing.Size(643, 542);
            this.tabPageAxes.TabIndex = 2;
            this.tabPageAxes.Text = "Axes";
            this.tabPageAxes.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelAxis
            // 
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxisTitle2);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis1);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis2);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis3);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis4);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis5);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis6);
            this.flowLayoutPanelAxis.Controls.Add(this.controlJoystickAxis7);
            this.flowLayoutPanelAxis.Location = new System.Drawing.Point(-5, 0);
            this.flowLayoutPanelAxis.Name = "flowLayoutPanelAxis";
            this.flowLayoutPanelAxis.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelAxis.Size = new System.Drawing.Size(652, 457);
            this.flowLayoutPanelAxis.TabIndex = 0;
            // 
            // controlJoystickAxisTitle2
            // 
            this.controlJoystickAxisTitle2.Location = new System.Drawing.Point(13, 13);
            this.controlJoystickAxisTitle2.Name = "controlJoystickAxisTitle2";
            this.controlJoystickAxisTitle2.Size = new System.Drawing.Size(625, 13);
            this.controlJoystickAxisTitle2.TabIndex = 1;
            // 
            // controlJoystickAxis1
            // 
            this.controlJoystickAxis1.Location = new System.Drawing.Point(13, 32);
            this.controlJoystickAxis1.Name = "controlJoystickAxis1";
            this.controlJoystickAxis1.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis1.TabIndex = 2;
            // 
            // controlJoystickAxis2
            // 
            this.controlJoystickAxis2.Location = new System.Drawing.Point(13, 65);
            this.controlJoystickAxis2.Name = "controlJoystickAxis2";
            this.controlJoystickAxis2.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis2.TabIndex = 3;
            // 
            // controlJoystickAxis3
            // 
            this.controlJoystickAxis3.Location = new System.Drawing.Point(13, 98);
            this.controlJoystickAxis3.Name = "controlJoystickAxis3";
            this.controlJoystickAxis3.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis3.TabIndex = 4;
            // 
            // controlJoystickAxis4
            // 
            this.controlJoystickAxis4.Location = new System.Drawing.Point(13, 131);
            this.controlJoystickAxis4.Name = "controlJoystickAxis4";
            this.controlJoystickAxis4.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis4.TabIndex = 5;
            // 
            // controlJoystickAxis5
            // 
            this.controlJoystickAxis5.Location = new System.Drawing.Point(13, 164);
            this.controlJoystickAxis5.Name = "controlJoystickAxis5";
            this.controlJoystickAxis5.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis5.TabIndex = 6;
            // 
            // controlJoystickAxis6
            // 
            this.controlJoystickAxis6.Location = new System.Drawing.Point(13, 197);
            this.controlJoystickAxis6.Name = "controlJoystickAxis6";
            this.controlJoystickAxis6.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis6.TabIndex = 7;
            // 
            // controlJoystickAxis7
            // 
            this.controlJoystickAxis7.Location = new System.Drawing.Point(13, 230);
            this.controlJoystickAxis7.Name = "controlJoystickAxis7";
            this.controlJoystickAxis7.Size = new System.Drawing.Size(625, 27);
            this.controlJoystickAxis7.TabIndex = 8;
            // 
            // tabPageButtons
            // 
            this.tabPageButtons.Controls.Add(this.flowLayoutPanelButtons);
            this.tabPageButtons.Location = new System.Drawing.Point(4, 22);
            this.tabPageButtons.Name = "tabPageButtons";
            this.tabPageButtons.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageButtons.Size = new System.Drawing.Size(643, 542);
            this.tabPageButtons.TabIndex = 0;
            this.tabPageButtons.Text = "Buttons";
            this.tabPageButtons.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton1);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton3);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton2);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton4);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton5);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton6);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton7);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton8);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton9);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton10);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton11);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton12);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton13);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton14);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton15);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton16);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton17);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton18);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton19);
            this.flowLayoutPanelButtons.Controls.Add(this.controlJoystickButton20);
            this.flowLayoutPanelButtons.Location = new System.Drawing.Point(-4, 0);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Padding = new System.Windows.Forms.Padding(16);
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(651, 457);
            this.flowLayoutPanelButtons.TabIndex = 0;
            // 
            // controlJoystickButton1
            // 
            this.controlJoystickButton1.Location = new System.Drawing.Point(19, 19);
            this.controlJoystickButton1.Name = "controlJoystickButton1";
            this.controlJoystickButton1.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton1.TabIndex = 0;
            // 
            // controlJoystickButton3
            // 
            this.controlJoystickButton3.Location = new System.Drawing.Point(325, 19);
            this.controlJoystickButton3.Name = "controlJoystickButton3";
            this.controlJoystickButton3.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton3.TabIndex = 2;
            // 
            // controlJoystickButton2
            // 
            this.controlJoystickButton2.Location = new System.Drawing.Point(19, 52);
            this.controlJoystickButton2.Name = "controlJoystickButton2";
            this.controlJoystickButton2.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton2.TabIndex = 1;
            // 
            // controlJoystickButton4
            // 
            this.controlJoystickButton4.Location = new System.Drawing.Point(325, 52);
            this.controlJoystickButton4.Name = "controlJoystickButton4";
            this.controlJoystickButton4.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton4.TabIndex = 3;
            // 
            // controlJoystickButton5
            // 
            this.controlJoystickButton5.Location = new System.Drawing.Point(19, 85);
            this.controlJoystickButton5.Name = "controlJoystickButton5";
            this.controlJoystickButton5.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton5.TabIndex = 4;
            // 
            // controlJoystickButton6
            // 
            this.controlJoystickButton6.Location = new System.Drawing.Point(325, 85);
            this.controlJoystickButton6.Name = "controlJoystickButton6";
            this.controlJoystickButton6.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton6.TabIndex = 5;
            // 
            // controlJoystickButton7
            // 
            this.controlJoystickButton7.Location = new System.Drawing.Point(19, 118);
            this.controlJoystickButton7.Name = "controlJoystickButton7";
            this.controlJoystickButton7.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton7.TabIndex = 6;
            // 
            // controlJoystickButton8
            // 
            this.controlJoystickButton8.Location = new System.Drawing.Point(325, 118);
            this.controlJoystickButton8.Name = "controlJoystickButton8";
            this.controlJoystickButton8.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton8.TabIndex = 7;
            // 
            // controlJoystickButton9
            // 
            this.controlJoystickButton9.Location = new System.Drawing.Point(19, 151);
            this.controlJoystickButton9.Name = "controlJoystickButton9";
            this.controlJoystickButton9.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton9.TabIndex = 8;
            // 
            // controlJoystickButton10
            // 
            this.controlJoystickButton10.Location = new System.Drawing.Point(325, 151);
            this.controlJoystickButton10.Name = "controlJoystickButton10";
            this.controlJoystickButton10.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton10.TabIndex = 9;
            // 
            // controlJoystickButton11
            // 
            this.controlJoystickButton11.Location = new System.Drawing.Point(19, 184);
            this.controlJoystickButton11.Name = "controlJoystickButton11";
            this.controlJoystickButton11.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton11.TabIndex = 10;
            // 
            // controlJoystickButton12
            // 
            this.controlJoystickButton12.Location = new System.Drawing.Point(325, 184);
            this.controlJoystickButton12.Name = "controlJoystickButton12";
            this.controlJoystickButton12.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton12.TabIndex = 11;
            // 
            // controlJoystickButton13
            // 
            this.controlJoystickButton13.Location = new System.Drawing.Point(19, 217);
            this.controlJoystickButton13.Name = "controlJoystickButton13";
            this.controlJoystickButton13.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton13.TabIndex = 12;
            // 
            // controlJoystickButton14
            // 
            this.controlJoystickButton14.Location = new System.Drawing.Point(325, 217);
            this.controlJoystickButton14.Name = "controlJoystickButton14";
            this.controlJoystickButton14.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton14.TabIndex = 13;
            // 
            // controlJoystickButton15
            // 
            this.controlJoystickButton15.Location = new System.Drawing.Point(19, 250);
            this.controlJoystickButton15.Name = "controlJoystickButton15";
            this.controlJoystickButton15.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton15.TabIndex = 14;
            // 
            // controlJoystickButton16
            // 
            this.controlJoystickButton16.Location = new System.Drawing.Point(325, 250);
            this.controlJoystickButton16.Name = "controlJoystickButton16";
            this.controlJoystickButton16.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton16.TabIndex = 15;
            // 
            // controlJoystickButton17
            // 
            this.controlJoystickButton17.Location = new System.Drawing.Point(19, 283);
            this.controlJoystickButton17.Name = "controlJoystickButton17";
            this.controlJoystickButton17.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton17.TabIndex = 16;
            // 
            // controlJoystickButton18
            // 
            this.controlJoystickButton18.Location = new System.Drawing.Point(325, 283);
            this.controlJoystickButton18.Name = "controlJoystickButton18";
            this.controlJoystickButton18.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton18.TabIndex = 17;
            // 
            // controlJoystickButton19
            // 
            this.controlJoystickButton19.Location = new System.Drawing.Point(19, 316);
            this.controlJoystickButton19.Name = "controlJoystickButton19";
            this.controlJoystickButton19.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton19.TabIndex = 18;
            // 
            // controlJoystickButton20
            // 
            this.controlJoystickButton20.Location = new System.Drawing.Point(325, 316);
            this.controlJoystickButton20.Name = "controlJoystickButton20";
            this.controlJoystickButton20.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickButton20.TabIndex = 19;
            // 
            // tabPagePointOfView
            // 
            this.tabPagePointOfView.Controls.Add(this.flowLayoutPanelPovs);
            this.tabPagePointOfView.Location = new System.Drawing.Point(4, 22);
            this.tabPagePointOfView.Name = "tabPagePointOfView";
            this.tabPagePointOfView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePointOfView.Size = new System.Drawing.Size(643, 542);
            this.tabPagePointOfView.TabIndex = 1;
            this.tabPagePointOfView.Text = "Point of view";
            this.tabPagePointOfView.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelPovs
            // 
            this.flowLayoutPanelPovs.Controls.Add(this.controlJoystickPovUp);
            this.flowLayoutPanelPovs.Controls.Add(this.controlJoystickPovDown);
            this.flowLayoutPanelPovs.Controls.Add(this.controlJoystickPovLeft);
            this.flowLayoutPanelPovs.Controls.Add(this.controlJoystickPovRight);
            this.flowLayoutPanelPovs.Location = new System.Drawing.Point(-4, 0);
            this.flowLayoutPanelPovs.Name = "flowLayoutPanelPovs";
            this.flowLayoutPanelPovs.Padding = new System.Windows.Forms.Padding(16);
            this.flowLayoutPanelPovs.Size = new System.Drawing.Size(651, 457);
            this.flowLayoutPanelPovs.TabIndex = 0;
            // 
            // controlJoystickPovUp
            // 
            this.controlJoystickPovUp.Location = new System.Drawing.Point(19, 19);
            this.controlJoystickPovUp.Name = "controlJoystickPovUp";
            this.controlJoystickPovUp.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickPovUp.TabIndex = 0;
            // 
            // controlJoystickPovDown
            // 
            this.controlJoystickPovDown.Location = new System.Drawing.Point(325, 19);
            this.controlJoystickPovDown.Name = "controlJoystickPovDown";
            this.controlJoystickPovDown.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickPovDown.TabIndex = 1;
            // 
            // controlJoystickPovLeft
            // 
            this.controlJoystickPovLeft.Location = new System.Drawing.Point(19, 52);
            this.controlJoystickPovLeft.Name = "controlJoystickPovLeft";
            this.controlJoystickPovLeft.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickPovLeft.TabIndex = 2;
            // 
            // controlJoystickPovRight
            // 
            this.controlJoystickPovRight.Location = new System.Drawing.Point(325, 52);
            this.controlJoystickPovRight.Name = "controlJoystickPovRight";
            this.controlJoystickPovRight.Size = new System.Drawing.Size(300, 27);
            this.controlJoystickPovRight.TabIndex = 3;
            // 
            // tabPageCameras
            // 
            this.tabPageCameras.Controls.Add(this.controlCamera);
            this.tabPageCameras.Location = new System.Drawing.Point(4, 22);
            this.tabPageCameras.Name = "tabPageCameras";
            this.tabPageCameras.Size = new System.Drawing.Size(643, 542);
            this.tabPageCameras.TabIndex = 4;
            this.tabPageCameras.Text = "Cameras";
            this.tabPageCameras.UseVisualStyleBackColor = true;
            // 
            // controlCamera
            // 
            this.controlCamera.Location = new System.Drawing.Point(-4, 0);
            this.controlCamera.Name = "controlCamera";
            this.controlCamera.Size = new System.Drawing.Size(640, 480);
            this.controlCamera.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(589, 587);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormDirectXSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 622);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.tabControlSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDirectXSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings JoystickController";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDirectXSettings_FormClosed);
            this.Load += new System.EventHandler(this.FormDirectXSettings_Load);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageAxes.ResumeLayout(false);
            this.flowLayoutPanelAxis.ResumeLayout(false);
            this.tabPageButtons.ResumeLayout(false);
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.tabPagePointOfView.ResumeLayout(false);
            this.flowLayoutPanelPovs.ResumeLayout(false);
            this.tabPageCameras.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageAxes;
        private System.Windows.Forms.TabPage tabPageButtons;
        private System.Windows.Forms.TabPage tabPagePointOfView;
        private System.Windows.Forms.TabPage tabPageCameras;
        private System.Windows.Forms.Button buttonSave;
        private ValvovanWindowsFormsControlLibrary.ControlCamera controlCamera;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAxis;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxisTitle controlJoystickAxisTitle2;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis1;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis2;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis3;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis4;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis5;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis6;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickAxis controlJoystickAxis7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton1;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton3;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton2;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton4;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton5;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton6;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton7;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton8;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton9;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton10;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton11;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton12;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton13;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton14;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton15;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton16;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton17;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton18;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton19;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickButton20;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPovs;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickPovUp;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickPovDown;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickPovLeft;
        private ValvovanWindowsFormsControlLibrary.ControlJoystickButton controlJoystickPovRight;
    }
}
