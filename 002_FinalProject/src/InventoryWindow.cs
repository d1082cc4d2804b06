using FinalProject.Windows;
using System;
using System.Windows.Forms;

namespace FinalProject
{
    /// <summary>
    /// The window that lists the hero's equippable items; picking one equips it in the right hand
    /// and closes the window.
    /// </summary>
    public class InventoryWindow : InventoryForm
    {
        public delegate void InventoryCloseEventHanlder();

        /// <summary>
        /// Raised once the window has closed, however it was closed.
        /// </summary>
        public event InventoryCloseEventHanlder InventoryCloseCallback;

        private TableLayoutPanel _tblItems;
        private Hero mPerson;

        public InventoryWindow()
        {
            _tblItems = createItemTable();
            Text = "Inventory";
        }

        public void ini(Hero person)
        {
            mPerson = person;
            updateTable(_tblItems, mPerson.Inventory, new ItemButtonCreatedCallback(onItemButtonCreated), true);
        }

        protected override bool itemCheck(Item item)
        {
            return item.isEquippable();
        }

        private void onItemButtonCreated(Button button, Item item)
        {
            button.Click += new EventHandler(onItemButtonClicked);
            button.BackgroundImage = item.PreviewImage;
            button.BackgroundImageLayout = ImageLayout.Zoom;
            button.Text = item.getName() + " " + item.getInventoryText();
        }

        private void onItemButtonClicked(object sender, EventArgs e)
        {
            Item lastItem = null;
            mPerson.setEquippedItem((sender as Button).Tag as Item, ref lastItem);
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (InventoryCloseCallback != null)
                InventoryCloseCallback();
        }
    }
}
