using System.Drawing;
using System.Windows.Forms;

namespace FinalProject.Windows
{
	public partial class InventoryForm : Form
	{

        /// <summary>
        /// Called for each item button created
        /// </summary>
        protected delegate void ItemButtonCreatedCallback(Button button, Item item);

        public InventoryForm()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected void updateTable (TableLayoutPanel table, Inventory list, ItemButtonCreatedCallback createdCallback, bool checkItems)
        {
            // The old buttons are disposed and everything is cleared so each call rebuilds from
            // scratch; each accepted item then gets one 100 by 32 button in a new column.
            while (table.Controls.Count > 0)
                table.Controls[0].Dispose();
            table.Controls.Clear();
            table.ColumnStyles.Clear();
            table.RowStyles.Clear();
            table.RowCount = 0;
            table.ColumnCount = 0;

            for (int i = 0; i < list.getItemCount(); i++)
            {
                Item item = list.getItem(i);
                // With checkItems false, itemCheck is never called.
                if (!checkItems || (checkItems && itemCheck(item)))
                {
                    Button button = new Button();
                    button.Tag = item;
                    button.Width = 100;
                    button.Height = 32;
                    // The callback may be null and runs before the button joins the table.
                    if (createdCallback != null)
                        createdCallback(button, item);

                    table.Controls.Add(button);

                    table.ColumnCount += 1;
                    table.ColumnStyles.Add(new ColumnStyle());
                }
            }
        }

        /// <summary>
        /// Lays the window out as one row of item buttons above a Done button that closes it, and
        /// returns the row's table for updateTable to fill.
        /// </summary>
        protected TableLayoutPanel createItemTable()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Location = new Point(12, 12);
            table.Size = new Size(510, 56);
            table.AutoScroll = true;

            Button done = new Button();
            done.Text = "Done";
            done.Location = new Point(447, 76);
            done.Click += (sender, e) => Close();

            ClientSize = new Size(534, 111);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.Add(table);
            Controls.Add(done);
            return table;
        }

        /// <summary>
        /// Accepts every item; subclasses override this to filter.
        /// </summary>
        protected virtual bool itemCheck(Item item)
        {
            return true;
        }
	}
}
