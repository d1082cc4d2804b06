namespace FinalProject
{
	partial class ObjectEditorForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel mPlaceholderWorld;
		private System.Windows.Forms.Panel mPlaceholderHero;
		private System.Windows.Forms.ToolTip ToolTipCtrl;
		private System.Windows.Forms.Timer mTimer;
		private System.Windows.Forms.TreeView _tvSceneNodeSelect;
		private SliderWithTextBox.SliderWithTextBoxControl _sldrNthPrimitive;
		private System.Windows.Forms.Label _lblNthPrimitive;
		private UserControls.XFormInfo mXFormInfo;
		private UserControls.PrimitiveControls mPrimitiveControl;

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
			this.mPlaceholderWorld = new System.Windows.Forms.Panel();
			this.mPlaceholderHero = new System.Windows.Forms.Panel();
			this.ToolTipCtrl = new System.Windows.Forms.ToolTip(this.components);
			this.mTimer = new System.Windows.Forms.Timer(this.components);
			this._tvSceneNodeSelect = new System.Windows.Forms.TreeView();
			this._lblNthPrimitive = new System.Windows.Forms.Label();
			this._sldrNthPrimitive = new SliderWithTextBox.SliderWithTextBoxControl();
			this.mPrimitiveControl = new FinalProject.UserControls.PrimitiveControls();
			this.mXFormInfo = new FinalProject.UserControls.XFormInfo();
			this.SuspendLayout();
			// 
			// mPlaceholderWorld
			// 
			this.mPlaceholderWorld.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mPlaceholderWorld.Location = new System.Drawing.Point(633, 356);
			this.mPlaceholderWorld.Name = "mPlaceholderWorld";
			this.mPlaceholderWorld.Size = new System.Drawing.Size(539, 396);
			this.mPlaceholderWorld.TabIndex = 1;
			// 
			// mPlaceholderHero
			// 
			this.mPlaceholderHero.Location = new System.Drawing.Point(12, 12);
			this.mPlaceholderHero.Name = "mPlaceholderHero";
			this.mPlaceholderHero.Size = new System.Drawing.Size(612, 740);
			this.mPlaceholderHero.TabIndex = 3;
			// 
			// mTimer
			// 
			this.mTimer.Interval = 25;
			this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
			// 
			// _tvSceneNodeSelect
			// 
			this._tvSceneNodeSelect.HideSelection = false;
			this._tvSceneNodeSelect.HotTracking = true;
			this._tvSceneNodeSelect.Location = new System.Drawing.Point(633, 12);
			this._tvSceneNodeSelect.Name = "_tvSceneNodeSelect";
			this._tvSceneNodeSelect.Size = new System.Drawing.Size(132, 272);
			this._tvSceneNodeSelect.TabIndex = 5;
			this._tvSceneNodeSelect.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvSceneNodeSelect_AfterSelect);
			// 
			// _lblNthPrimitive
			// 
			this._lblNthPrimitive.AutoSize = true;
			this._lblNthPrimitive.Location = new System.Drawing.Point(630, 298);
			this._lblNthPrimitive.Name = "_lblNthPrimitive";
			this._lblNthPrimitive.Size = new System.Drawing.Size(99, 13);
			this._lblNthPrimitive.TabIndex = 17;
			this._lblNthPrimitive.Text = "Select Nth Primitive";
			// 
			// _sldrNthPrimitive
			// 
			this._sldrNthPrimitive.DisplayAsFloat = false;
			this._sldrNthPrimitive.LargeChange = 1;
			this._sldrNthPrimitive.Location = new System.Drawing.Point(633, 314);
			this._sldrNthPrimitive.Maximum = 0;
			this._sldrNthPrimitive.Minimum = 0;
			this._sldrNthPrimitive.Name = "_sldrNthPrimitive";
			this._sldrNthPrimitive.Size = new System.Drawing.Size(138, 25);
			this._sldrNthPrimitive.SmallChange = 1;
			this._sldrNthPrimitive.TabIndex = 16;
			this._sldrNthPrimitive.TickFrequency = 1;
			this._sldrNthPrimitive.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
			this._sldrNthPrimitive.Value = 0;
			this._sldrNthPrimitive.TypeValidText += new SliderWithTextBox.SliderWithTextBoxControl.TypeValidTextEventHandler(this._sldrNthPrimitive_TypeValidText);
			// 
			// mPrimitiveControl
			// 
			this.mPrimitiveControl.Location = new System.Drawing.Point(777, 155);
			this.mPrimitiveControl.Name = "mPrimitiveControl";
			this.mPrimitiveControl.Size = new System.Drawing.Size(401, 195);
			this.mPrimitiveControl.TabIndex = 19;
			// 
			// mXFormInfo
			// 
			this.mXFormInfo.Location = new System.Drawing.Point(771, 12);
			this.mXFormInfo.Name = "mXFormInfo";
			this.mXFormInfo.Size = new System.Drawing.Size(407, 137);
			this.mXFormInfo.TabIndex = 18;
			// 
			// ObjectEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1184, 764);
			this.Controls.Add(this.mPrimitiveControl);
			this.Controls.Add(this.mXFormInfo);
			this.Controls.Add(this._lblNthPrimitive);
			this.Controls.Add(this._sldrNthPrimitive);
			this.Controls.Add(this._tvSceneNodeSelect);
			this.Controls.Add(this.mPlaceholderWorld);
			this.Controls.Add(this.mPlaceholderHero);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectEditorForm";
			this.Text = "Object Editor";
			this.Load += new System.EventHandler(this.ObjectEditorForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
