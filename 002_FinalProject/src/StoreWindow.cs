/*
 * Shows a Windows Forms store with Buy, Sell and Recover tabs. Each tab is a TableLayoutPanel that
 * the inherited updateTable fills with one button per item. Each new button is handed to a
 * callback here that wires its click handler and sets its image, text and price. ini must be
 * called after construction to bind the store inventory and the Hero: the tables are built from
 * the store, the hero's Bag and the hero's Inventory. Clicks go through Hero methods or the item's
 * performRecoverAction, and a success plays a sound and refreshes the game UI. One shared button
 * clicks every remaining button on the Sell or Recover tab, and Done raises StoreCloseCallback
 * before closing.
 */
using FinalProject.Properties;
using FinalProject.Windows;
using FensaLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FinalProject
{
    /// <summary>
    /// The window that is shown when someone wants to visit 'the store'
    /// </summary>
    public class StoreWindow : InventoryForm
    {
        /// <summary>
        /// Signature for StoreCloseCallback subscribers; it takes no arguments.
        /// </summary>
        public delegate void StoreCloseEventHanlder();
        
        private IContainer components;
        private TabControl _tabControl;
        private TabPage _tpBuy;
        private TabPage _tpSell;
        private Button _btnDone;
        private Button _btnPerformAll;
        private TabPage _tpRecover;
        private TableLayoutPanel _tblBuy;
        private TableLayoutPanel _tblSell;
        private TableLayoutPanel _tblRecover;
        private ToolTip mToolTip;
        /// <summary>
        /// Backing delegate for StoreCloseCallback; null until a handler is added.
        /// </summary>
        private StoreCloseEventHanlder mOnStoreCloseEvent;
        /// <summary>
        /// Set by ini; a bought item is removed from it.
        /// </summary>
        private Inventory mStore;
        /// <summary>
        /// Set by ini; the hero buys, sells and recovers items through it.
        /// </summary>
        private Hero mPerson;

        /// <summary>
        /// Cleans up the used resources
        /// </summary>
        /// <param name="disposing">whether or not the resources are managed</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout setup. The shared action button starts visible with the text "Sell All", and it
        /// is ini's call to updatePerformAllButton that hides it for the Buy tab.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tpBuy = new System.Windows.Forms.TabPage();
            this._tblBuy = new System.Windows.Forms.TableLayoutPanel();
            this._tpSell = new System.Windows.Forms.TabPage();
            this._tblSell = new System.Windows.Forms.TableLayoutPanel();
            this._tpRecover = new System.Windows.Forms.TabPage();
            this._tblRecover = new System.Windows.Forms.TableLayoutPanel();
            this._btnDone = new System.Windows.Forms.Button();
            this._btnPerformAll = new System.Windows.Forms.Button();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._tabControl.SuspendLayout();
            this._tpBuy.SuspendLayout();
            this._tpSell.SuspendLayout();
            this._tpRecover.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tpBuy);
            this._tabControl.Controls.Add(this._tpSell);
            this._tabControl.Controls.Add(this._tpRecover);
            this._tabControl.HotTrack = true;
            this._tabControl.Location = new System.Drawing.Point(12, 12);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(479, 302);
            this._tabControl.TabIndex = 0;
            this._tabControl.SelectedIndexChanged += new System.EventHandler(this._tabControl_SelectedIndexChanged);
            // 
            // _tpBuy
            // 
            this._tpBuy.AutoScroll = true;
            this._tpBuy.Controls.Add(this._tblBuy);
            this._tpBuy.Location = new System.Drawing.Point(4, 22);
            this._tpBuy.Name = "_tpBuy";
            this._tpBuy.Padding = new System.Windows.Forms.Padding(3);
            this._tpBuy.Size = new System.Drawing.Size(471, 276);
            this._tpBuy.TabIndex = 0;
            this._tpBuy.Text = "Buy";
            this._tpBuy.UseVisualStyleBackColor = true;
            this._tpBuy.Click += new System.EventHandler(this._tpBuy_Click);
            // 
            // _tblBuy
            // 
            this._tblBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tblBuy.ColumnCount = 2;
            this._tblBuy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tblBuy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tblBuy.Location = new System.Drawing.Point(0, 0);
            this._tblBuy.Name = "_tblBuy";
            this._tblBuy.RowCount = 2;
            this._tblBuy.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tblBuy.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tblBuy.Size = new System.Drawing.Size(471, 276);
            this._tblBuy.TabIndex = 0;
            // 
            // _tpSell
            // 
            this._tpSell.Controls.Add(this._tblSell);
            this._tpSell.Location = new System.Drawing.Point(4, 22);
            this._tpSell.Name = "_tpSell";
            this._tpSell.Padding = new System.Windows.Forms.Padding(3);
            this._tpSell.Size = new System.Drawing.Size(471, 276);
            this._tpSell.TabIndex = 1;
            this._tpSell.Text = "Sell";
            this._tpSell.UseVisualStyleBackColor = true;
            this._tpSell.Click += new System.EventHandler(this._tpSell_Click);
            // 
            // _tblSell
            // 
            this._tblSell.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tblSell.ColumnCount = 2;
            this._tblSell.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tblSell.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tblSell.Location = new System.Drawing.Point(0, 0);
            this._tblSell.Name = "_tblSell";
            this._tblSell.RowCount = 2;
            this._tblSell.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tblSell.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tblSell.Size = new System.Drawing.Size(471, 276);
            this._tblSell.TabIndex = 1;
            // 
            // _tpRecover
            // 
            this._tpRecover.Controls.Add(this._tblRecover);
            this._tpRecover.Location = new System.Drawing.Point(4, 22);
            this._tpRecover.Name = "_tpRecover";
            this._tpRecover.Padding = new System.Windows.Forms.Padding(3);
            this._tpRecover.Size = new System.Drawing.Size(471, 276);
            this._tpRecover.TabIndex = 2;
            this._tpRecover.Text = "Recover";
            this._tpRecover.UseVisualStyleBackColor = true;
            this._tpRecover.Click += new System.EventHandler(this._tpRecover_Click);
            // 
            // _tblRecover
            // 
            this._tblRecover.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tblRecover.ColumnCount = 2;
            this._tblRecover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tblRecover.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tblRecover.Location = new System.Drawing.Point(0, 0);
            this._tblRecover.Name = "_tblRecover";
            this._tblRecover.RowCount = 2;
            this._tblRecover.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tblRecover.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tblRecover.Size = new System.Drawing.Size(471, 276);
            this._tblRecover.TabIndex = 2;
            // 
            // _btnDone
            // 
            this._btnDone.Location = new System.Drawing.Point(415, 321);
            this._btnDone.Name = "_btnDone";
            this._btnDone.Size = new System.Drawing.Size(75, 23);
            this._btnDone.TabIndex = 1;
            this._btnDone.Text = "Done";
            this._btnDone.UseVisualStyleBackColor = true;
            this._btnDone.Click += new System.EventHandler(this._btnDone_Click);
            // 
            // _btnPerformAll
            // 
            this._btnPerformAll.Location = new System.Drawing.Point(334, 320);
            this._btnPerformAll.Name = "_btnPerformAll";
            this._btnPerformAll.Size = new System.Drawing.Size(75, 23);
            this._btnPerformAll.TabIndex = 2;
            this._btnPerformAll.Text = "Sell All";
            this._btnPerformAll.UseVisualStyleBackColor = true;
            this._btnPerformAll.Click += new System.EventHandler(this._btnPerformAll_Click);
            // 
            // StoreWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 351);
            this.ControlBox = false;
            this.Controls.Add(this._btnPerformAll);
            this.Controls.Add(this._btnDone);
            this.Controls.Add(this._tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StoreWindow";
            this.Text = "Store";
            this._tabControl.ResumeLayout(false);
            this._tpBuy.ResumeLayout(false);
            this._tpSell.ResumeLayout(false);
            this._tpRecover.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// An event that is triggered when this window is closed
        /// </summary>
        public event StoreCloseEventHanlder StoreCloseCallback
        {
            add { mOnStoreCloseEvent += value; }
            remove { mOnStoreCloseEvent -= value; }
        }

        /// <summary>
        /// Creates a new store window
        /// </summary>
        public StoreWindow()
        {
            InitializeComponent();
            // Buy is the first page added, so the window opens on it.
            _tabControl.SelectedTab = _tpBuy;
        }

        /// <summary>
        /// Initializes the information for the store and person to the window
        /// </summary>
        /// <param name="store">the store</param>
        /// <param name="person">the player</param>
        public void ini(Inventory store, Hero person)
        {
            mStore = store;
            mPerson = person;

            // Each table gets its own creation callback, and that callback is where click handlers
            // are attached. The final flag is passed straight to updateTable.
            updateTable(_tblBuy, mStore, new ItemButtonCreatedCallback(onBuyButtonCreated), false);
            updateTable(_tblSell, mPerson.Bag, new ItemButtonCreatedCallback(onSellButtonCreated), false);
            updateTable(_tblRecover, mPerson.Inventory, new ItemButtonCreatedCallback(onRecoverButtonCreated), true);
            // Runs after the tables are filled, because the button's Enabled state depends on how
            // many controls they hold.
            updatePerformAllButton();
        }

        /// <summary>
        /// Checks to see if this item is appropriate for this type of window
        /// </summary>
        /// <param name="item">item to check</param>
        /// <returns>whether or not this item can be seen in this window</returns>
        protected override bool itemCheck(Item item)
        {
            // Filter hook from InventoryForm: an item passes when it reports a recover action.
            return item.isRecoveryable();
        }

        /// <summary>
        /// Called when a new buy button is created
        /// </summary>
        /// <param name="button">the button</param>
        /// <param name="item">the item</param>
        private void onBuyButtonCreated(Button button, Item item)
        {
            button.Click += new EventHandler(onBuyButtonClicked);
            // A new price is drawn each time the button is created. The fraction from NextDouble,
            // in [0,1), is passed to N_Math.fitToRange with the item's MinPrice and MaxPrice. The
            // result is the price shown on the button and quoted when the hero cannot pay.
            Random rand = new Random();
            item.Price = (float)N_Math.fitToRange(rand.NextDouble(), item.MinPrice, item.MaxPrice);
            button.BackgroundImage = item.PreviewImage;
            button.BackgroundImageLayout = ImageLayout.Zoom;
            button.Text = item.Price.ToString("$0.00");
            button.TextAlign = ContentAlignment.BottomRight;
            mToolTip.SetToolTip(button, item.getName());
        }

        /// <summary>
        /// Called when a buy button is clicked
        /// </summary>
        /// <param name="sender">the thing that called us</param>
        /// <param name="e">event args</param>
        private void onBuyButtonClicked(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                Button button = sender as Button;
                // The handlers expect the button's Tag to hold its Item; no callback here sets it.
                if (button.Tag is Item)
                {
                    Item item = button.Tag as Item;
                    // A false return is reported as not enough money. On success the item leaves
                    // the store and its button is dropped. The shared button is hidden on Buy, so
                    // it is not refreshed here.
                    if (mPerson.addInventoryItem(item))
                    {
                        mStore.removeItem(item);
                        _tblBuy.Controls.Remove(button);
                        playCashRegisterSound();
                        Program.updateUI();
                    }
                    else
                    {
                        string message = "You do not have enough money. The item costs ";
                        message += item.Price.ToString("$0.00") + " and you only have ";
                        message += mPerson.Money.ToString("$0.00");
                        MessageBox.Show(message);
                    }
                }
            }
        }
        
        /// <summary>
        /// Plays the cash register sound
        /// </summary>
        private void playCashRegisterSound()
        {
            UWBGL_XNA_Lib13.UWB_Manager.mAudioManager.playSound(eSoundFiles.CashRegister.ToString(), 1f, 0, 0);
        }

        /// <summary>
        /// Called when a new sell button is created
        /// </summary>
        /// <param name="button">the button</param>
        /// <param name="item">the item</param>
        private void onSellButtonCreated(Button button, Item item)
        {
            button.Click += new EventHandler(onSellButtonClicked);
            // Collectibles are priced from their condition and level; other items get a random
            // price between their bounds.
            if (item is Collectible)
                item.Price = generatePriceForCollectible((item as Collectible).Condition, (item as Collectible).Level);
            else if (item != null)
                item.Price = N_Utility.GenerateRandomFloat(item.MinPrice, item.MaxPrice);
            button.BackgroundImage = item.PreviewImage;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.Text = item.Price.ToString("$0.00");
            button.TextAlign = ContentAlignment.BottomRight;
            mToolTip.SetToolTip(button, item.getName());
        }
        
        /// <summary>
        /// Generates a random price for the collectible based on the condition of the collectible
        /// 
        /// poor: $5-$20
        /// fair: $20-$40
        /// good: $40-$75
        /// mint: $75-$115
        /// </summary>
        /// <param name="condition">the condition of the collectible</param>
        /// <param name="level">the level of the collectible, multiplies the price</param>
        /// <returns>the price</returns>
        private float generatePriceForCollectible(eCollectibleCondition condition, int level)
        {
            // Stays 0 for any condition not listed, so such a collectible sells for nothing.
            float ret = 0;

            switch (condition)
            {
                case eCollectibleCondition.Mint:
                    ret = N_Utility.GenerateRandomFloat(75f, 115f);
                    break;
                case eCollectibleCondition.Good:                    
                    ret = N_Utility.GenerateRandomFloat(40f, 75f);
                    break;                
                case eCollectibleCondition.Fair:
                    ret = N_Utility.GenerateRandomFloat(20f, 40f);
                    break;
                case eCollectibleCondition.Poor:
                    ret = N_Utility.GenerateRandomFloat(5f, 20f);
                    break;
            }

            // Level scales the whole range: a Good collectible at level 2 gets 80 to 150, and
            // level 0 gives 0.
            ret *= level;

            return ret;
        }

        /// <summary>
        /// Called when a sell button is clicked
        /// </summary>
        /// <param name="sender">the thing that called us</param>
        /// <param name="e">event args</param>
        private void onSellButtonClicked(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                Button button = sender as Button;
                if (button.Tag is Item)
                {
                    Item item = button.Tag as Item;
                    // A false return shows a missing-item message. On success the button is
                    // removed before the shared button is refreshed, so Sell All disables once the
                    // table empties.
                    if (mPerson.sellCollectible(item))
                    {
                        _tblSell.Controls.Remove(button);
                        updatePerformAllButton();
                        playCashRegisterSound();
                        Program.updateUI();
                    }
                    else
                    {
                        string message = "For some reason you don't have this item?";
                        MessageBox.Show(message);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a recover button is created
        /// </summary>
        /// <param name="button">the button</param>
        /// <param name="item">the item</param>
        private void onRecoverButtonCreated(Button button, Item item)
        {
            button.Click += new EventHandler(onRecoverButtonClicked);
            // Shows the item's recovery image and text, for example "$15.00 for 5" for a spear
            // gun. Unlike buy and sell buttons, no tooltip is set.
            button.BackgroundImage = item.mRecoverImage;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.Text = item.getRecoveryText();
            button.TextAlign = ContentAlignment.BottomRight;
        }

        /// <summary>
        /// Called when a recover button is clicked
        /// </summary>
        /// <param name="sender">the thing that called us</param>
        /// <param name="e">event args</param>
        private void onRecoverButtonClicked(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                Button button = sender as Button;
                if (button.Tag is Item)
                {
                    Item item = button.Tag as Item;
                    if (item.isRecoveryable())
                    {
                        if (item.performRecoverAction(mPerson))
                        {
                            // The button stays while the item can still be recovered, so it can be
                            // clicked again. A SpearGun always reports true and keeps its button.
                            if (!item.isRecoveryable())
                            {
                                _tblRecover.Controls.Remove(button);
                                updatePerformAllButton();
                            }
                            playCashRegisterSound();
                            Program.updateUI();
                        }
                        else
                        {
                            string message = "Don't have enough money.";
                            MessageBox.Show(message);
                        }                        
                    }
                    else
                    {
                        string message = "For some reason this doesn't have a recover action. Why is it in this menu?";
                        MessageBox.Show(message);
                    }
                }
            }
        }

        /// <summary>
        /// Called when done button is pressed
        /// </summary>
        /// <param name="sender">the thing that called us</param>
        /// <param name="e">event args</param>
        private void _btnDone_Click(object sender, EventArgs e)
        {
            // Subscribers run before Close, while the window is still open.
            if (mOnStoreCloseEvent != null)
                mOnStoreCloseEvent();
            Close();
        }

        /// <summary>
        /// Does nothing on the Buy tab, where no table is chosen.
        /// </summary>
        private void _btnPerformAll_Click(object sender, EventArgs e)
        {
            TableLayoutPanel performAllTable = null;
            if (_tabControl.SelectedTab == _tpSell)
            {
                performAllTable = _tblSell;
            }
            else if (_tabControl.SelectedTab == _tpRecover)
            {
                performAllTable = _tblRecover;
            }
            
            if (performAllTable != null)
            {                
                // Walks backward because the click handlers can remove the button from this same
                // Controls collection, and forward indexing would then skip the button after each
                // removed one. Each failing click still shows its own message box.
                for (int i = performAllTable.Controls.Count - 1 ; i >= 0; i--)
                {
                    Control c = performAllTable.Controls[i];
                    if (c is Button)
                    {
                        Button button = c as Button;
                        button.PerformClick();
                    }                    
                }
                updatePerformAllButton();
            }
        }

        private void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePerformAllButton();
        }

        /// <summary>
        /// Updates the button the says "Performs All" based on the which tab is selected.
        /// </summary>
        private void updatePerformAllButton()
        {
            TabPage tab = _tabControl.SelectedTab;
            if (tab == _tpBuy)
            {
                _btnPerformAll.Visible = false;
            }
            else if (tab == _tpSell)
            {
                _btnPerformAll.Visible = true;
                _btnPerformAll.Text = "Sell All";
                // Enabled only while the table holds at least one control.
                if (_tblSell.Controls.Count > 0)
                    _btnPerformAll.Enabled = true;
                else
                    _btnPerformAll.Enabled = false;
            }
            else if (tab == _tpRecover)
            {
                _btnPerformAll.Visible = true;
                _btnPerformAll.Text = "Recover All";
                if (_tblRecover.Controls.Count > 0)
                    _btnPerformAll.Enabled = true;
                else
                    _btnPerformAll.Enabled = false;
            }
        }

        private void _tpBuy_Click(object sender, EventArgs e)
        {

        }

        private void _tpSell_Click(object sender, EventArgs e)
        {

        }

        private void _tpRecover_Click(object sender, EventArgs e)
        {
        }        
    }
}
