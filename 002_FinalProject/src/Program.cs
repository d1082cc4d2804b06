using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UWBGL_XNA_Lib13;
using FinalProject.Properties;

namespace FinalProject
{
    /// <summary>
    /// Application entry point and static hub that owns the model and relays pause, play and UI
    /// updates to the main form.
    /// </summary>
    static class Program
    {
        // stores reference to the FinalProjectMainForm
        private static FinalProjectMainForm mMainForm;
        // stores reference to the ObjectEditorForm
        private static ObjectEditorForm mObjectEditor;
         // stores reference to the Model
        private static Model mModel = null;
        // stores if is paused or not
        private static Boolean mPaused = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            // setup defaults
            Application.EnableVisualStyles();
            // Must run before any window is created, which is why it precedes the start dialog.
            Application.SetCompatibleTextRenderingDefault(false);

            // create forms and models
            showNewGameDialog();
            // The start dialog runs before the form exists, so the null checks on mMainForm in
            // pause, play and DoLoadGame skip the form there.
            mMainForm = new FinalProjectMainForm();
            mObjectEditor = new ObjectEditorForm();

            Application.Run(mMainForm);
        }

        /// <summary>
        /// Helper method to show the playing game when user won the game.
        /// </summary>
        public static void showWonDialog()
        {
            // Play is not resumed when the player declines a new game, so the game stays paused.
            pause();
            DialogResult tempDialogResult = MessageBox.Show("You have won the game! Do you want to start a new Game?", "Won!", MessageBoxButtons.YesNo);

            // if user wants to start a new game, call the doNewGame
            if (tempDialogResult == DialogResult.Yes)
                DoNewGame();
        }

        /// <summary>
        /// Helper method to show when the game starts.
        /// </summary>
        public static void showNewGameDialog()
        {
            // Declining leaves the game paused with no model loaded.
            pause();
            DialogResult tempDialogResult = MessageBox.Show("Do you want to start a new game?", "Game Start", MessageBoxButtons.YesNo);

            // if user wants to start a new game, call the doNewGame
            if (tempDialogResult == DialogResult.Yes)
                DoNewGame();
        }

        /// <summary>
        /// This method initiates the ObjectEditorForm.
        /// </summary>
        /// <param name="root">The UWB_SceneNode that we want to view.</param>
        public static void openObjectEditor(UWB_SceneNode root)
        {
            // Does nothing for a null root, or before Main has created the editor form.
            if (root != null && mObjectEditor != null)
            {
                mObjectEditor.setSceneRoot(root);
                mObjectEditor.Show();
                mObjectEditor.play();
            }
        }

        /// <summary>
        /// This method hides the ObjectEditorForm.
        /// </summary>
        public static void closeObjectEditor()
        {
            if (mObjectEditor != null)
            {
                mObjectEditor.setSceneRoot(null);
                mObjectEditor.Hide();
                mObjectEditor.pause();
            }
        }
        
        /// <summary>
        /// Gets a reference of the model.
        /// </summary>
        /// <returns>The current model.</returns>
        public static Model getModel()
        {
            return mModel;
        }

        /// <summary>
        /// This method handles the user doing a new game.        
        /// </summary>
        public static Boolean DoNewGame()
        {
            // The difficulty is asked before loading so the answer can be applied to the freshly
            // loaded model.
            pause();
            DialogResult tempDialogResult = MessageBox.Show("Do you want to set the difficulty to Hard?", "Difficulty Level", MessageBoxButtons.YesNo);
            // A new game is a load of the starting-state file; if that file is missing, nothing is
            // applied, play resumes and false is returned.
            Boolean result = DoLoadGame("scubaDudeOriginalState.xml");

            if (result == true)
            {
                // Done only after a successful load, since mModel is replaced by it.
                mModel.tempAddToLevel();

                if (tempDialogResult == DialogResult.Yes)
                    mModel.GameDifficulty = eGameDifficulty.Hard;
                else
                    mModel.GameDifficulty = eGameDifficulty.Easy;

                // The loaded game is held while the story is read, so no air or dive time is
                // spent behind the box.
                pause();
                MessageBox.Show(mModel.getStory()); // Show the story for the game
            }
            play();

            return result;
        }

        /// <summary>
        /// This method handles the user loading a game.
        /// </summary>
        public static Boolean DoLoadGame(String fileName)
        {

            // On a missing file the method returns while still paused.
            pause();

            //check to see if the file exists
            if (!File.Exists(fileName))
            {
                return false;
            }

            // get the xml
            FileStream fileStream = File.OpenRead(fileName);
            XmlSerializer xs = new XmlSerializer(typeof(Model));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // Prohibiting DTDs and removing the resolver stops the save file from pulling in
            // external entities.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            // The reader closes the stream when it is disposed, so a deserialize failure does not
            // leave the file open.
            readerSettings.CloseInput = true;
            using (XmlReader reader = XmlReader.Create(fileStream, readerSettings))
            {
                // Replaces the current model outright; a deserialize failure throws.
                mModel = (Model)xs.Deserialize(reader);
            }

            // load the world
            mModel.LoadWorld();

            // update the main form
            if (mMainForm != null)
                mMainForm.updateModel();

            // done serializing close
            fileStream.Close();

            // Resumes the newly loaded model, since pause ran on the old one.
            play();
            return true;
        }

        /// <summary>
        /// This method handles the user saving a game.
        /// </summary>
        public static void DoSaveGame(String filePath)
        {

            pause();

            // delete the old xml file
            if (File.Exists(filePath))
            {
                // The old file is removed first so the new save starts from an empty file.
                File.Delete(filePath);
            }

            // get new xml
            FileStream fileStream = File.Create(filePath);
            XmlSerializer xs = new XmlSerializer(typeof(Model));

            // serialize to xml
            xs.Serialize(fileStream, mModel);

            // done serializing close
            fileStream.Close();
            play();
        }

        /// <summary>
        /// This method handles the user pausing the game.
        /// </summary>
        public static void onUserPausedGame()
        {
            // MessageBox.Show blocks until dismissed, keeping the game paused while the box is
            // open.
            pause();
            MessageBox.Show("Game Paused");
            play();
        }

        /// <summary>
        /// This method pauses the game.
        /// </summary>
        public static void pause()
        {
            if (mMainForm != null)
                mMainForm.pause();
            if (mModel != null)
                mModel.pause();

            // The flag is set even when neither form nor model exists.
            mPaused = true;
        }

        /// <summary>
        /// This method plays the game.
        /// </summary>
        public static void play()
        {
            if (mMainForm != null)
                mMainForm.play();
            if (mModel != null)
                mModel.play();

            mPaused = false;
        }

        /// <summary>
        /// Gets a Boolean if the game is paused or not.
        /// </summary>
        /// <returns>Whether the game is paused or not.</returns>
        public static Boolean isPuased()
        {
            // Reflects the last pause or play call, not the form's or model's own state.
            return mPaused;
        }

        /// <summary>
        /// This method updates the main form's scene drop down based on the Model.
        /// </summary>
        public static void updateSceneDropDown()
        {
            if (mMainForm != null)
                mMainForm.updateSceneDropDown();
        }

        /// <summary>
        /// This method updates the main form's equipped item based on the Model.
        /// </summary>
        /// <param name="item">The item to update the main form's equipped item</param>
        public static void updateEquippedItem(Item item)
        {
            if (mMainForm != null)
                mMainForm.updateEquippedItem(item);
        }

        /// <summary>
        /// This method updates the main form's game difficulty based on the Model.
        /// </summary>
        public static void updateGameDifficulty()
        {
            if (mMainForm != null)
                mMainForm.updateGameDifficulty();
        }

        /// <summary>
        /// This method updates the main form's UI based on the Model.
        /// </summary>
        public static void updateUI()
        {
            if (mMainForm != null)
                mMainForm.updateUI();
        }

        /// <summary>
        /// This method shows the Help Menu with an optional keyword parameter.
        /// </summary>
        /// <param name="keyword">The keyword to possibly search for in the Help Menu.</param>
        public static void openHelpMenu(String keyword)
        {
            if (mMainForm != null)
                mMainForm.openHelpMenu(keyword);
        }
    }
}
