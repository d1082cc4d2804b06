using FinalProject.Windows;
using System.Windows.Forms;

namespace FinalProject
{
    /// <summary>
    /// The window that lists the collectibles in the hero's bag with their condition and level.
    /// </summary>
    public class BagWindow : InventoryForm
    {
        public delegate void BagCloseEventHanlder();

        /// <summary>
        /// Raised once the window has closed, however it was closed.
        /// </summary>
        public event BagCloseEventHanlder InventoryCloseCallback;

        private TableLayoutPanel _tblItems;

        public BagWindow()
        {
            _tblItems = createItemTable();
            Text = "Bag";
        }

        public void ini(Hero person)
        {
            updateTable(_tblItems, person.Bag, new ItemButtonCreatedCallback(onItemButtonCreated), false);
        }

        private void onItemButtonCreated(Button button, Item item)
        {
            button.BackgroundImage = item.PreviewImage;
            button.BackgroundImageLayout = ImageLayout.Zoom;
            button.Text = item.getName();
            Collectible collectible = item as Collectible;
            if (collectible != null)
                button.Text += " " + collectible.Condition + " L" + collectible.Level;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (InventoryCloseCallback != null)
                InventoryCloseCallback();
        }
    }
}
