using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using FensaLix;

namespace FinalProject
{
    // Primary Window for entire project, handles all the necessary windowing functionality
    public partial class FinalProjectMainForm : Form
    {
        private HeroControlHandler mViewHero = null;            // maintains hero/screen window
        private CameraControlHandler mViewWorld = null;        // maintains world/viewport window

        public FinalProjectMainForm()
        {
            InitializeComponent();

            // must be done in Constructor
            mViewHero = new HeroControlHandler(Program.getModel());
            mViewWorld = new CameraControlHandler(Program.getModel());

            _btnObjectEditor.Visible = false;       // because USE should NOT have it
            _ddObjectEditor.Visible = false;

            _btnBag.BackgroundImage = Properties.Resources.Bag;
            _lblAir.BackgroundImage = Properties.Resources.HoldingBreath;
            _lblAir.BackgroundImageLayout = ImageLayout.Zoom;
            _lblMoney.BackgroundImage = Properties.Resources.Money;

            Model model = Program.getModel();
            if (model != null && model.getHero() != null)
            {
                updateSceneDropDown();
                updateEquippedItem(model.getHero().getEquippedItem());
                // The first game's difficulty was chosen before this form existed.
                updateGameDifficulty();
            }
        }

        #region Public Methods

        /// <summary>
        /// Gives hero and world controls new model to work with.
        /// </summary>
        public void updateModel()
        {
            Model model = Program.getModel();
            if (model != null)
            {
                setupViews();
                updateSceneDropDown();
                this.mViewHero.setModel(model);
                this.mViewWorld.setModel(model);
                updateEquippedItem(model.getHero().getEquippedItem());
                updateGameDifficulty();
            }
       }

        /// <summary>
        /// Starts internal timer.
        /// </summary>
        public void play()
        {
            // The timer ticks every 25 ms, about 40 times per second. It drives input, simulation,
            // drawing and UI together, so stopping it freezes all of them.
            mTimer.Start();
        }

        /// <summary>
        /// Stops internal timer.
        /// </summary>
        public void pause()
        {
            mTimer.Stop();
        }

        /// <summary>
        /// Repopulates all drop down items.
        /// </summary>
        public void updateSceneDropDown()
        {
            _ddObjectEditor.Items.Clear();

            Model model = Program.getModel();
            UWB_SceneNode root = (model == null) ? null : model.getSceneRoot();
            if (root != null)
            {
                for (int i = 0; i < root.numChildren(); i++)
                {
                    _ddObjectEditor.Items.Add(root.getChildNode(i));
                }
            }
        }

        /// <summary>
        /// Repopulates the equipped item textbox and image.
        /// </summary>
        /// <param name="item">The currently equipped item.</param>
        public void updateEquippedItem(Item item)
        {
            // A null item clears the image, the texts and the name, and sets Tag to an empty string
            // rather than null.
            if (item != null)
            {
                _btnInventory.BackgroundImageLayout = ImageLayout.Zoom;
                _btnInventory.BackgroundImage = item.PreviewImage;
                _btnInventory.Text = item.getInventoryText();
                _tbInventory.Text = item.getName();
                _btnInventory.Tag = item;
            }
            else
            {
                _btnInventory.BackgroundImageLayout = ImageLayout.None;
                _btnInventory.BackgroundImage = null;
                _btnInventory.Text = "";
                _tbInventory.Text = "";
                _btnInventory.Tag = "";
            }
        }

        /// <summary>
        /// Changes UI to match the currently selected game difficulty.
        /// </summary>
        public void updateGameDifficulty()
        {
            Model model = Program.getModel();
            if (model == null)
            {
                return; // can't do anything without a model
            }

            // On Hard the remaining dive time and its label are hidden, and the computer is
            // renamed to match.
            if (model.GameDifficulty == eGameDifficulty.Hard)
            {
                this._lblDiveComputer.Text = "Dive Computer";
                this._tbDiveTimeLeft.Visible = false;
                this._lblDiveTimeLeft.Visible = false;
            }
            else
            {
                this._lblDiveComputer.Text = "Dive Computer Pro";
                this._tbDiveTimeLeft.Visible = true;
                this._lblDiveTimeLeft.Visible = true;
            }

        }

        /// <summary>
        /// Updates all UI elements based on values in the model.
        /// </summary>
        public void updateUI()
        {
            Model model = Program.getModel();
            if (model == null)
            {
                return; // can't do anything without a model
            }

            int w = 0, h = 0; // to receive actual window size
            mViewWorld.GetDeviceSize(ref w, ref h);
            mViewHero.GetDeviceSize(ref w, ref h);

            // The "$" is a literal in the custom format, so 12.5 shows as "$12.50".
            _tbMoney.Text = model.getHeroMoney().ToString("$0.00");

            // Shows items held over bag capacity, for example "3/10".
            _tbCollectableItems.Text = model.getHeroBagCount() + "/" + model.getHeroBagSize();

            // Rounding goes to the nearest even number on ties, so an air maximum of 120.5 gives
            // 120. Maximum is set before Value because a Value outside 0..Maximum makes the
            // progress bar throw.
            _barAir.Maximum = Convert.ToInt32(Math.Round(model.getHeroAirMax()));
            // The bar's pixel width is set equal to Maximum, so a tank holding 150 units draws a
            // 150-pixel bar.
            _barAir.SetBounds(_barAir.Location.X, _barAir.Location.Y, _barAir.Maximum, _barAir.Size.Height);
            _barAir.Value = Convert.ToInt32(Math.Round(model.getHeroAir()));

            _tbCurrentDepth.Text = model.getHeroDiveDepth().ToString("0.00");
            _tbMaxDiveDepth.Text = model.getHeroMaxDiveDepth().ToString("0.00");

            Item tempItem;
            // Tag holds either the equipped Item or an empty string when nothing is equipped. The
            // type check skips the string case, and the button text is refreshed from the item
            // every tick.
            if ((_btnInventory.Tag != null) && (_btnInventory.Tag is Item))
            {
                tempItem = _btnInventory.Tag as Item;
                this._btnInventory.Text = tempItem.getInventoryText();
            }

            if ((model.getHero() != null) && (model.getHero().getAirTank() != null))
            {
                this._lblAir.BackgroundImage = model.getHero().getAirTank().PreviewImage;
            }
            else
            {
                this._lblAir.BackgroundImage = Properties.Resources.HoldingBreath;
            }

            TimeSpan diveTime = model.getHeroDiveTime();
            // Parts are not zero-padded and Hours drops whole days. For example, 1 min 5 s 30 ms
            // shows as "0:1:5:30".
            string DiveTimeText = diveTime.Hours + ":";
            DiveTimeText +=diveTime.Minutes + ":";
            DiveTimeText +=diveTime.Seconds + ":";
            DiveTimeText +=diveTime.Milliseconds;
            _tbDiveTime.Text = DiveTimeText;

            diveTime = model.getHerDiveTimeLeft();
            DiveTimeText = diveTime.Hours + ":";
            DiveTimeText += diveTime.Minutes + ":";
            DiveTimeText += diveTime.Seconds + ":";
            DiveTimeText += diveTime.Milliseconds;
            _tbDiveTimeLeft.Text = DiveTimeText;
        }

        /// <summary>
        /// Opens this form's associated help file.
        /// </summary>
        /// <param name="keyword">The keyword to perform a lookup on in the help file.</param>
        public void openHelpMenu(string keyword)
        {
            // An empty keyword opens the help file at its default page, and any other keyword does
            // an index lookup.
            if (keyword == string.Empty)
            {
                Help.ShowHelp(this, mHelpProvider.HelpNamespace);
            }
            else
            {
                Help.ShowHelp(this, mHelpProvider.HelpNamespace, HelpNavigator.KeywordIndex, keyword);
            }
        }

        #endregion

        #region Event Callbacks

        private void FinalProjectMainForm_MouseMove(object sender, MouseEventArgs e)
        {
            Model m = Program.getModel();

            if (m != null)
            {
                // The cursor position is read and mapped to this form's client area, not taken
                // from e.Location, because this handler is shared with the status bar and its text
                // label. Their e.Location would be relative to themselves, so this way every
                // sender reports form coordinates.
                System.Drawing.Point p = this.PointToClient(Cursor.Position);
                m.setMouseInfo("Main Dialog", new Vector2(p.X, p.Y), Vector3.Zero, Vector3.Zero);
            }
        }

        private void FinalProjectMainForm_MouseLeave(object sender, EventArgs e)
        {
            Model m = Program.getModel();

            if (m != null)
            {
                // Clears the mouse position when the cursor leaves the form or status bar.
                m.setMouseInfo("Unknown", Vector2.Zero, Vector3.Zero, Vector3.Zero);
            }
        }

        private void FinalProjectMainForm_Load(object sender, EventArgs e)
        {
            // The views are set up before the timer starts so the first tick draws into
            // initialized viewports.
            setupViews();       // initialize hero and wold viewports

            // The echo target is registered before the first echo call below.
            N_Utility.addEchoTextBox(mStatusText);     // this is how you set up ECHO and other utilities
            mTimer.Start();

            N_Utility.echoToStatusArea("Form Load Complete");   // an example of how to use the ECHO style
        }

        /// <summary>
        /// Initializes the game and hero windows
        /// </summary>
        private void setupViews()
        {
            Model model = Program.getModel();
            if (model == null)
            {
                return;
            }

            this.mViewWorld.Initialize(this.mPlaceholderWorld);	// if complex, I can set up here

            //
            // Through Z in the world... to balance against the hero's extra depth
            UWB_BoundingBox rHeroBB = model.getWorldBounds();     // world must cover hero, so get it
            mViewWorld.setWCWindow(ref rHeroBB);                  // set the window, hero WC would fit

            this.mViewHero.Initialize(this.mPlaceholderHero);	// if complex, I can set up here

            //
            // Through Z in ZoomView... to match world
            float height = model.getZoomedInViewBox().getHeight();
            float width = model.getZoomedInViewBox().getWidth();

            float aspectRatio = mViewHero.getAspectRatio();      // make same aspect (square)
            // Width is recomputed from height so the zoomed view matches the hero panel's shape.
            // For example, height 20 with aspect ratio 1.5 gives width 30.
            width = height * aspectRatio;
            // The model is updated before the box is read back below, so the hero window uses the
            // adjusted width.
            model.initZoomViewDimensions(width, height);           // update in model...

            UWB_BoundingBox rWorldBB = model.getZoomedInViewBox();
            mViewHero.setWCWindow(ref rWorldBB);                    // set the window
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            // need the Model
            Model model = Program.getModel();
            if (model == null)
            {
                return;
            }

            //
            // Do animations, AI, physics, and other updates here...
            model.updateInput();
            model.updateSimulation();

            // draw updated model state...
            mViewWorld.DrawGraphics();
            mViewHero.DrawGraphics();

            //
            // Also update other aspects of the UI
            updateUI();
        }

        #region Menu Stuff
        private void _btnInventory_Click(object sender, EventArgs e)
        {
            Model model = Program.getModel();
            if (model != null && model.getHero() != null)
            {
                InventoryWindow inventoryWindow = new InventoryWindow();
                mHelpProvider.SetHelpNavigator(inventoryWindow, HelpNavigator.KeywordIndex);
                mHelpProvider.SetHelpKeyword(inventoryWindow, "Inventory");

                // The inventory window is modeless, so the game is paused while it is open and
                // resumed through this close callback.
                inventoryWindow.InventoryCloseCallback +=
                    new InventoryWindow.InventoryCloseEventHanlder(onOtherWindowClose);

                inventoryWindow.ini(model.getHero());
                inventoryWindow.Show();
                Program.pause();
            }
        }

        private void _btnBag_Click(object sender, EventArgs e)
        {
            Model model = Program.getModel();
            if (model != null && model.getHero() != null)
            {
                BagWindow bagWind = new BagWindow();
                mHelpProvider.SetHelpNavigator(bagWind, HelpNavigator.KeywordIndex);
                mHelpProvider.SetHelpKeyword(bagWind, "Collectable");

                // Same pause and resume pairing as the inventory window.
                bagWind.InventoryCloseCallback +=
                    new BagWindow.BagCloseEventHanlder(onOtherWindowClose);

                bagWind.ini(model.getHero());
                bagWind.Show();
                Program.pause();
            }
        }

        private void onOtherWindowClose()
        {
            Program.play();
        }


        private void _btnObjectEditor_Click(object sender, EventArgs e)
        {
            // A missing selection, or one that is not a scene node, passes null.
            Program.openObjectEditor(_ddObjectEditor.SelectedItem as UWB_SceneNode);
        }

        private void newGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.DoNewGame();
        }

        private void loadGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The game is paused for the modal file dialog and resumed afterward whether the
            // player confirmed or cancelled.
            Program.pause();
            if (mLoadGameDialog.ShowDialog() == DialogResult.OK)
            {
                Program.DoLoadGame(mLoadGameDialog.FileName);
            }
            Program.play();
        }

        private void saveGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pause and resume pairing as loading.
            Program.pause();
            if (mSaveGameDialog.ShowDialog() == DialogResult.OK)
            {
                Program.DoSaveGame(mSaveGameDialog.FileName);
            }
            Program.play();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gameHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openHelpMenu(string.Empty);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutWindow aboutWindow = new AboutWindow();
            // The About window is modeless and does not pause the game.
            aboutWindow.Show();
        }
        #endregion

        #endregion
    }
}
