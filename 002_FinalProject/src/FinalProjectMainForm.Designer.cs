namespace FinalProject
{
    partial class FinalProjectMainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinalProjectMainForm));
            this.mTimer = new System.Windows.Forms.Timer(this.components);
            this.ToolTipCtrl = new System.Windows.Forms.ToolTip(this.components);
            this._barAir = new System.Windows.Forms.ProgressBar();
            this._btnBag = new System.Windows.Forms.Button();
            this._btnInventory = new System.Windows.Forms.Button();
            this._tbMoney = new System.Windows.Forms.TextBox();
            this.mStatusBar = new System.Windows.Forms.StatusStrip();
            this.mStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.mPlaceholderWorld = new System.Windows.Forms.Panel();
            this.mPlaceholderHero = new System.Windows.Forms.Panel();
            this._btnObjectEditor = new System.Windows.Forms.Button();
            this._ddObjectEditor = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._DiveComputer = new System.Windows.Forms.Panel();
            this._lblDiveComputer = new System.Windows.Forms.Label();
            this._lblDiveTimeLeft = new System.Windows.Forms.Label();
            this._tbDiveTimeLeft = new System.Windows.Forms.TextBox();
            this._lblDiveTime = new System.Windows.Forms.Label();
            this._tbDiveTime = new System.Windows.Forms.TextBox();
            this._lblMaxDiveDepth = new System.Windows.Forms.Label();
            this._tbMaxDiveDepth = new System.Windows.Forms.TextBox();
            this._lblCurrentDepth = new System.Windows.Forms.Label();
            this._tbCurrentDepth = new System.Windows.Forms.TextBox();
            this._tbInventory = new System.Windows.Forms.TextBox();
            this._tbCollectableItems = new System.Windows.Forms.TextBox();
            this.mMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mLoadGameDialog = new System.Windows.Forms.OpenFileDialog();
            this.mSaveGameDialog = new System.Windows.Forms.SaveFileDialog();
            this.mHelpProvider = new System.Windows.Forms.HelpProvider();
            this._lblAir = new System.Windows.Forms.PictureBox();
            this._lblMoney = new System.Windows.Forms.PictureBox();
            this.mStatusBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this._DiveComputer.SuspendLayout();
            this.mMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lblAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblMoney)).BeginInit();
            this.SuspendLayout();
            // 
            // mTimer
            // 
            this.mTimer.Interval = 25;
            this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.SetHelpKeyword(this._barAir, "Dive Computer");
            this.mHelpProvider.SetHelpNavigator(this._barAir, System.Windows.Forms.HelpNavigator.KeywordIndex);
            // 
            // _barAir
            // 
            this._barAir.Location = new System.Drawing.Point(59, 38);
            this._barAir.Name = "_barAir";
            this.mHelpProvider.SetShowHelp(this._barAir, true);
            this._barAir.Size = new System.Drawing.Size(100, 28);
            this._barAir.TabIndex = 0;
            this.ToolTipCtrl.SetToolTip(this._barAir, "Current amount of air.");
            // 
            // _btnBag
            // 
            this._btnBag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mHelpProvider.SetHelpKeyword(this._btnBag, "Collectable");
            this.mHelpProvider.SetHelpNavigator(this._btnBag, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this._btnBag.Location = new System.Drawing.Point(0, 37);
            this._btnBag.Name = "_btnBag";
            this.mHelpProvider.SetShowHelp(this._btnBag, true);
            this._btnBag.Size = new System.Drawing.Size(61, 61);
            this._btnBag.TabIndex = 5;
            this.ToolTipCtrl.SetToolTip(this._btnBag, "Bag of collectable items you have gathered.");
            this._btnBag.UseVisualStyleBackColor = true;
            this._btnBag.Click += new System.EventHandler(this._btnBag_Click);
            // 
            // _btnInventory
            // 
            this._btnInventory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mHelpProvider.SetHelpKeyword(this._btnInventory, "Inventory");
            this.mHelpProvider.SetHelpNavigator(this._btnInventory, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this._btnInventory.Location = new System.Drawing.Point(0, 104);
            this._btnInventory.Name = "_btnInventory";
            this.mHelpProvider.SetShowHelp(this._btnInventory, true);
            this._btnInventory.Size = new System.Drawing.Size(61, 61);
            this._btnInventory.TabIndex = 4;
            this._btnInventory.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.ToolTipCtrl.SetToolTip(this._btnInventory, "Currently equipped item (click to change)");
            this._btnInventory.UseVisualStyleBackColor = true;
            this._btnInventory.Click += new System.EventHandler(this._btnInventory_Click);
            // 
            // _tbMoney
            // 
            this._tbMoney.BackColor = System.Drawing.SystemColors.Control;
            this._tbMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbMoney.Location = new System.Drawing.Point(79, 11);
            this._tbMoney.Name = "_tbMoney";
            this._tbMoney.ReadOnly = true;
            this._tbMoney.ShortcutsEnabled = false;
            this._tbMoney.Size = new System.Drawing.Size(52, 13);
            this._tbMoney.TabIndex = 1;
            this._tbMoney.TabStop = false;
            this._tbMoney.Text = "$0";
            this.ToolTipCtrl.SetToolTip(this._tbMoney, "Current amount of money");
            // 
            // mStatusBar
            // 
            this.mStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mStatusLabel,
            this.mStatusText});
            this.mStatusBar.Location = new System.Drawing.Point(0, 742);
            this.mStatusBar.Name = "mStatusBar";
            this.mStatusBar.Size = new System.Drawing.Size(1184, 22);
            this.mStatusBar.TabIndex = 0;
            this.mStatusBar.Text = "statusStrip1";
            this.mStatusBar.MouseLeave += new System.EventHandler(this.FinalProjectMainForm_MouseLeave);
            this.mStatusBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FinalProjectMainForm_MouseMove);
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Size = new System.Drawing.Size(42, 17);
            this.mStatusLabel.Text = "Status:";
            // 
            // mStatusText
            // 
            this.mStatusText.Name = "mStatusText";
            this.mStatusText.Size = new System.Drawing.Size(31, 17);
            this.mStatusText.Text = "Data";
            this.mStatusText.MouseLeave += new System.EventHandler(this.FinalProjectMainForm_MouseLeave);
            this.mStatusText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FinalProjectMainForm_MouseMove);
            // 
            // mPlaceholderWorld
            // 
            this.mPlaceholderWorld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mHelpProvider.SetHelpKeyword(this.mPlaceholderWorld, "Small View");
            this.mHelpProvider.SetHelpNavigator(this.mPlaceholderWorld, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.mPlaceholderWorld.Location = new System.Drawing.Point(760, 270);
            this.mPlaceholderWorld.Name = "mPlaceholderWorld";
            this.mHelpProvider.SetShowHelp(this.mPlaceholderWorld, true);
            this.mPlaceholderWorld.Size = new System.Drawing.Size(395, 469);
            this.mPlaceholderWorld.TabIndex = 1;
            // 
            // mPlaceholderHero
            // 
            this.mPlaceholderHero.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mHelpProvider.SetHelpKeyword(this.mPlaceholderHero, "Main View");
            this.mHelpProvider.SetHelpNavigator(this.mPlaceholderHero, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.mPlaceholderHero.Location = new System.Drawing.Point(12, 34);
            this.mPlaceholderHero.Name = "mPlaceholderHero";
            this.mHelpProvider.SetShowHelp(this.mPlaceholderHero, true);
            this.mPlaceholderHero.Size = new System.Drawing.Size(721, 705);
            this.mPlaceholderHero.TabIndex = 2;
            // 
            // _btnObjectEditor
            // 
            this._btnObjectEditor.Location = new System.Drawing.Point(1052, 233);
            this._btnObjectEditor.Name = "_btnObjectEditor";
            this._btnObjectEditor.Size = new System.Drawing.Size(120, 31);
            this._btnObjectEditor.TabIndex = 5;
            this._btnObjectEditor.Text = "Open Object Editor";
            this._btnObjectEditor.UseVisualStyleBackColor = true;
            this._btnObjectEditor.Click += new System.EventHandler(this._btnObjectEditor_Click);
            // 
            // _ddObjectEditor
            // 
            this._ddObjectEditor.FormattingEnabled = true;
            this._ddObjectEditor.Location = new System.Drawing.Point(925, 239);
            this._ddObjectEditor.Name = "_ddObjectEditor";
            this._ddObjectEditor.Size = new System.Drawing.Size(121, 21);
            this._ddObjectEditor.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._DiveComputer);
            this.panel1.Controls.Add(this._lblMoney);
            this.panel1.Controls.Add(this._btnBag);
            this.panel1.Controls.Add(this._btnInventory);
            this.panel1.Controls.Add(this._tbInventory);
            this.panel1.Controls.Add(this._tbCollectableItems);
            this.panel1.Controls.Add(this._tbMoney);
            this.panel1.Location = new System.Drawing.Point(739, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 196);
            this.panel1.TabIndex = 8;
            // 
            // _DiveComputer
            // 
            this._DiveComputer.BackColor = System.Drawing.SystemColors.ControlDark;
            this._DiveComputer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._DiveComputer.Controls.Add(this._lblDiveComputer);
            this._DiveComputer.Controls.Add(this._lblDiveTimeLeft);
            this._DiveComputer.Controls.Add(this._tbDiveTimeLeft);
            this._DiveComputer.Controls.Add(this._lblDiveTime);
            this._DiveComputer.Controls.Add(this._tbDiveTime);
            this._DiveComputer.Controls.Add(this._lblMaxDiveDepth);
            this._DiveComputer.Controls.Add(this._tbMaxDiveDepth);
            this._DiveComputer.Controls.Add(this._lblCurrentDepth);
            this._DiveComputer.Controls.Add(this._tbCurrentDepth);
            this._DiveComputer.Controls.Add(this._lblAir);
            this._DiveComputer.Controls.Add(this._barAir);
            this.mHelpProvider.SetHelpKeyword(this._DiveComputer, "Dive Computer");
            this.mHelpProvider.SetHelpNavigator(this._DiveComputer, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this._DiveComputer.Location = new System.Drawing.Point(137, 3);
            this._DiveComputer.Name = "_DiveComputer";
            this.mHelpProvider.SetShowHelp(this._DiveComputer, true);
            this._DiveComputer.Size = new System.Drawing.Size(293, 190);
            this._DiveComputer.TabIndex = 8;
            // 
            // _lblDiveComputer
            // 
            this._lblDiveComputer.AutoSize = true;
            this._lblDiveComputer.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._lblDiveComputer.Location = new System.Drawing.Point(96, 6);
            this._lblDiveComputer.Name = "_lblDiveComputer";
            this._lblDiveComputer.Size = new System.Drawing.Size(96, 13);
            this._lblDiveComputer.TabIndex = 16;
            this._lblDiveComputer.Text = "Dive Computer Pro";
            this._lblDiveComputer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lblDiveTimeLeft
            // 
            this._lblDiveTimeLeft.AutoSize = true;
            this._lblDiveTimeLeft.Location = new System.Drawing.Point(3, 167);
            this._lblDiveTimeLeft.Name = "_lblDiveTimeLeft";
            this._lblDiveTimeLeft.Size = new System.Drawing.Size(79, 13);
            this._lblDiveTimeLeft.TabIndex = 15;
            this._lblDiveTimeLeft.Text = "Dive Time Left:";
            // 
            // _tbDiveTimeLeft
            // 
            this._tbDiveTimeLeft.BackColor = System.Drawing.SystemColors.ControlDark;
            this._tbDiveTimeLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbDiveTimeLeft.Location = new System.Drawing.Point(110, 167);
            this._tbDiveTimeLeft.Name = "_tbDiveTimeLeft";
            this._tbDiveTimeLeft.ReadOnly = true;
            this._tbDiveTimeLeft.Size = new System.Drawing.Size(82, 13);
            this._tbDiveTimeLeft.TabIndex = 14;
            // 
            // _lblDiveTime
            // 
            this._lblDiveTime.AutoSize = true;
            this._lblDiveTime.Location = new System.Drawing.Point(3, 137);
            this._lblDiveTime.Name = "_lblDiveTime";
            this._lblDiveTime.Size = new System.Drawing.Size(58, 13);
            this._lblDiveTime.TabIndex = 13;
            this._lblDiveTime.Text = "Dive Time:";
            // 
            // _tbDiveTime
            // 
            this._tbDiveTime.BackColor = System.Drawing.SystemColors.ControlDark;
            this._tbDiveTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbDiveTime.Location = new System.Drawing.Point(110, 137);
            this._tbDiveTime.Name = "_tbDiveTime";
            this._tbDiveTime.ReadOnly = true;
            this._tbDiveTime.Size = new System.Drawing.Size(82, 13);
            this._tbDiveTime.TabIndex = 12;
            // 
            // _lblMaxDiveDepth
            // 
            this._lblMaxDiveDepth.AutoSize = true;
            this._lblMaxDiveDepth.Location = new System.Drawing.Point(3, 107);
            this._lblMaxDiveDepth.Name = "_lblMaxDiveDepth";
            this._lblMaxDiveDepth.Size = new System.Drawing.Size(87, 13);
            this._lblMaxDiveDepth.TabIndex = 11;
            this._lblMaxDiveDepth.Text = "Max Dive Depth:";
            // 
            // _tbMaxDiveDepth
            // 
            this._tbMaxDiveDepth.BackColor = System.Drawing.SystemColors.ControlDark;
            this._tbMaxDiveDepth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbMaxDiveDepth.Location = new System.Drawing.Point(110, 107);
            this._tbMaxDiveDepth.Name = "_tbMaxDiveDepth";
            this._tbMaxDiveDepth.ReadOnly = true;
            this._tbMaxDiveDepth.Size = new System.Drawing.Size(82, 13);
            this._tbMaxDiveDepth.TabIndex = 10;
            // 
            // _lblCurrentDepth
            // 
            this._lblCurrentDepth.AutoSize = true;
            this._lblCurrentDepth.Location = new System.Drawing.Point(3, 77);
            this._lblCurrentDepth.Name = "_lblCurrentDepth";
            this._lblCurrentDepth.Size = new System.Drawing.Size(101, 13);
            this._lblCurrentDepth.TabIndex = 9;
            this._lblCurrentDepth.Text = "Current Dive Depth:";
            // 
            // _tbCurrentDepth
            // 
            this._tbCurrentDepth.BackColor = System.Drawing.SystemColors.ControlDark;
            this._tbCurrentDepth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbCurrentDepth.Location = new System.Drawing.Point(110, 77);
            this._tbCurrentDepth.Name = "_tbCurrentDepth";
            this._tbCurrentDepth.ReadOnly = true;
            this._tbCurrentDepth.Size = new System.Drawing.Size(82, 13);
            this._tbCurrentDepth.TabIndex = 8;
            // 
            // _tbInventory
            // 
            this._tbInventory.BackColor = System.Drawing.SystemColors.Control;
            this._tbInventory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbInventory.Location = new System.Drawing.Point(79, 128);
            this._tbInventory.Name = "_tbInventory";
            this._tbInventory.ReadOnly = true;
            this._tbInventory.ShortcutsEnabled = false;
            this._tbInventory.Size = new System.Drawing.Size(52, 13);
            this._tbInventory.TabIndex = 3;
            this._tbInventory.TabStop = false;
            // 
            // _tbCollectableItems
            // 
            this._tbCollectableItems.BackColor = System.Drawing.SystemColors.Control;
            this._tbCollectableItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._tbCollectableItems.Location = new System.Drawing.Point(79, 61);
            this._tbCollectableItems.Name = "_tbCollectableItems";
            this._tbCollectableItems.ReadOnly = true;
            this._tbCollectableItems.ShortcutsEnabled = false;
            this._tbCollectableItems.Size = new System.Drawing.Size(52, 13);
            this._tbCollectableItems.TabIndex = 2;
            this._tbCollectableItems.TabStop = false;
            this._tbCollectableItems.Text = "0/0";
            // 
            // mMenuStrip
            // 
            this.mMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mMenuStrip.Name = "mMenuStrip";
            this.mMenuStrip.Size = new System.Drawing.Size(1184, 24);
            this.mMenuStrip.TabIndex = 9;
            this.mMenuStrip.Text = "mMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newGameToolStripMenuItem,
            this.loadGameToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveGameToolStripMenuItem,
            this.toolStripSeparator2,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newGameToolStripMenuItem
            // 
            this.newGameToolStripMenuItem.Name = "newGameToolStripMenuItem";
            this.newGameToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.newGameToolStripMenuItem.Text = "New Game";
            this.newGameToolStripMenuItem.Click += new System.EventHandler(this.newGameToolStripMenuItem_Click);
            // 
            // loadGameToolStripMenuItem
            // 
            this.loadGameToolStripMenuItem.Name = "loadGameToolStripMenuItem";
            this.loadGameToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.loadGameToolStripMenuItem.Text = "Load Game...";
            this.loadGameToolStripMenuItem.Click += new System.EventHandler(this.loadGameToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            // 
            // saveGameToolStripMenuItem
            // 
            this.saveGameToolStripMenuItem.Name = "saveGameToolStripMenuItem";
            this.saveGameToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.saveGameToolStripMenuItem.Text = "Save Game As...";
            this.saveGameToolStripMenuItem.Click += new System.EventHandler(this.saveGameToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(154, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gameHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // gameHelpToolStripMenuItem
            // 
            this.gameHelpToolStripMenuItem.Name = "gameHelpToolStripMenuItem";
            this.gameHelpToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.gameHelpToolStripMenuItem.Text = "Game Help";
            this.gameHelpToolStripMenuItem.Click += new System.EventHandler(this.gameHelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // mLoadGameDialog
            // 
            this.mLoadGameDialog.FileName = "scubaDudeSave.xml";
            this.mLoadGameDialog.Filter = "Save Files|*.xml";
            // 
            // mSaveGameDialog
            // 
            this.mSaveGameDialog.FileName = "scubaDudeSave.xml";
            this.mSaveGameDialog.Filter = "Save Files|*.xml";
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = "ScubaDudeHelp.chm";
            // 
            // _lblAir
            // 
            this._lblAir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this._lblAir.Location = new System.Drawing.Point(6, 38);
            this._lblAir.Name = "_lblAir";
            this._lblAir.Size = new System.Drawing.Size(47, 28);
            this._lblAir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._lblAir.TabIndex = 7;
            this._lblAir.TabStop = false;
            // 
            // _lblMoney
            // 
            this._lblMoney.Location = new System.Drawing.Point(3, 3);
            this._lblMoney.Name = "_lblMoney";
            this._lblMoney.Size = new System.Drawing.Size(47, 28);
            this._lblMoney.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._lblMoney.TabIndex = 6;
            this._lblMoney.TabStop = false;
            // 
            // FinalProjectMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 764);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._ddObjectEditor);
            this.Controls.Add(this._btnObjectEditor);
            this.Controls.Add(this.mPlaceholderHero);
            this.Controls.Add(this.mPlaceholderWorld);
            this.Controls.Add(this.mStatusBar);
            this.Controls.Add(this.mMenuStrip);
            this.HelpButton = true;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinalProjectMainForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "Alex Doe and Sam Roe - Final Project - Scuba Dude";
            this.Load += new System.EventHandler(this.FinalProjectMainForm_Load);
            this.MouseLeave += new System.EventHandler(this.FinalProjectMainForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FinalProjectMainForm_MouseMove);
            this.mStatusBar.ResumeLayout(false);
            this.mStatusBar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._DiveComputer.ResumeLayout(false);
            this._DiveComputer.PerformLayout();
            this.mMenuStrip.ResumeLayout(false);
            this.mMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lblAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblMoney)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Timer mTimer;
        private System.Windows.Forms.ToolTip ToolTipCtrl;
        private System.Windows.Forms.StatusStrip mStatusBar;
        private System.Windows.Forms.Panel mPlaceholderWorld;
        private System.Windows.Forms.Panel mPlaceholderHero;
        private System.Windows.Forms.Button _btnObjectEditor;
        private System.Windows.Forms.ComboBox _ddObjectEditor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox _lblAir;
        private System.Windows.Forms.PictureBox _lblMoney;
        private System.Windows.Forms.Button _btnBag;
        private System.Windows.Forms.Button _btnInventory;
        private System.Windows.Forms.TextBox _tbInventory;
        private System.Windows.Forms.TextBox _tbCollectableItems;
        private System.Windows.Forms.TextBox _tbMoney;
        private System.Windows.Forms.ProgressBar _barAir;
        private System.Windows.Forms.ToolStripStatusLabel mStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel mStatusText;
        private System.Windows.Forms.MenuStrip mMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newGameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadGameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveGameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gameHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog mLoadGameDialog;
        private System.Windows.Forms.SaveFileDialog mSaveGameDialog;
        private System.Windows.Forms.Panel _DiveComputer;
        private System.Windows.Forms.Label _lblCurrentDepth;
        private System.Windows.Forms.TextBox _tbCurrentDepth;
        private System.Windows.Forms.Label _lblMaxDiveDepth;
        private System.Windows.Forms.TextBox _tbMaxDiveDepth;
        private System.Windows.Forms.Label _lblDiveTime;
        private System.Windows.Forms.TextBox _tbDiveTime;
        private System.Windows.Forms.Label _lblDiveTimeLeft;
        private System.Windows.Forms.TextBox _tbDiveTimeLeft;
        private System.Windows.Forms.Label _lblDiveComputer;
        private System.Windows.Forms.HelpProvider mHelpProvider;
    }
}
