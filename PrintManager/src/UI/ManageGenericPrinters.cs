/*
 * Edits a working copy of the generic-printer list in a modal dialog. The constructor copies every
 * printer into edited, and Add, Edit and Remove change only that copy before rebuilding the
 * ListView from it, so a row's index is always its index in edited. Picking a row loads that
 * printer into the editors through ShowSelected, and Fill writes the editors back into a printer.
 * OK hands edited to gpList and closes with DialogResult.OK, while Cancel or Escape closes without
 * touching the printer objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Print.Manager.UI
{
    /// <summary>
    /// Lists the generic printers and lets the operator add, edit and remove one: its device (an
    /// installed printer), the product type it prints (from productType), orientation and whether
    /// it is enabled. OK returns DialogResult.OK with the edited gpList; Cancel leaves it as given.
    /// </summary>
    public class ManageGenericPrinters : Form
    {
        /// <summary>
        /// Read only in OnLoad, so it can be set after the constructor as long as it is set before
        /// the form is first shown. A null list counts as empty, which leaves no product type to
        /// pick and makes every Add and Edit stop in Fill.
        /// </summary>
        public List<Product> productType = new List<Product>();
        /// <summary>
        /// Refers to the caller's own list until OK replaces it with edited, so after
        /// DialogResult.OK it holds new printer objects while the list passed in is unchanged.
        /// </summary>
        public List<CGenericPrinter> gpList;

        /// <summary>
        /// Copies of the printers, in the same order as the ListView rows; every change the dialog
        /// makes lands here.
        /// </summary>
        private readonly List<CGenericPrinter> edited = new List<CGenericPrinter>();
        private readonly ListView printerListView = new ListView();
        private readonly ComboBox deviceComboBox = new ComboBox();
        private readonly ComboBox productTypeComboBox = new ComboBox();
        private readonly ComboBox orientationComboBox = new ComboBox();
        private readonly CheckBox enabledCheckBox = new CheckBox();

        public ManageGenericPrinters(List<CGenericPrinter> printers)
        {
            this.gpList = printers;
            foreach (CGenericPrinter p in printers)
            {
                // A new object per printer, so edits made before OK never reach the caller's
                // printers; Online is carried over although the dialog neither shows nor sets it.
                this.edited.Add(new CGenericPrinter { ID = p.ID, DeviceName = p.DeviceName, ProductType = p.ProductType, Orientation = p.Orientation, Enabled = p.Enabled, Online = p.Online });
            }
            this.Text = "Manage Generic Printers";
            this.ClientSize = new Size(620, 330);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.printerListView.View = View.Details;
            this.printerListView.FullRowSelect = true;
            this.printerListView.MultiSelect = false;
            this.printerListView.HideSelection = false;
            this.printerListView.Location = new Point(8, 8);
            this.printerListView.Size = new Size(604, 180);
            this.printerListView.Columns.Add("Device", 220);
            this.printerListView.Columns.Add("Product Type", 170);
            this.printerListView.Columns.Add("Orientation", 110);
            this.printerListView.Columns.Add("Enabled", 80);
            this.printerListView.SelectedIndexChanged += (s, e) => this.ShowSelected();
            this.deviceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only printers installed when the dialog is built are offered, so a saved DeviceName
            // that is no longer installed has no entry to choose.
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                this.deviceComboBox.Items.Add(name);
            }
            this.productTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.orientationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are boxed enum values rather than strings, so Fill casts SelectedItem
            // straight back and ShowSelected selects by the printer's enum value; index 0 makes
            // Landscape the default and keeps this editor from ever being empty.
            this.orientationComboBox.Items.AddRange(new object[] { CGenericPrinter.EOrientation.Landscape, CGenericPrinter.EOrientation.Portrait });
            this.orientationComboBox.SelectedIndex = 0;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.Checked = true;
            this.AddField("Device:", this.deviceComboBox, 8, 200);
            this.AddField("Product type:", this.productTypeComboBox, 310, 200);
            this.AddField("Orientation:", this.orientationComboBox, 8, 236);
            this.enabledCheckBox.Location = new Point(310, 236);
            this.Controls.AddRange(new Control[] { this.printerListView, this.enabledCheckBox });
            this.AddButton("Add", 8, (s, e) => this.AddPrinter());
            this.AddButton("Edit", 96, (s, e) => this.EditPrinter());
            this.AddButton("Remove", 184, (s, e) => this.RemovePrinter());
            // Setting DialogResult closes the modal form; gpList receives the edited list itself,
            // not a further copy.
            Button ok = this.AddButton("OK", 440, (s, e) => { this.gpList = this.edited; this.DialogResult = DialogResult.OK; });
            // Cancel needs no handler: its DialogResult closes the form, and as CancelButton it
            // also answers Escape.
            Button cancel = this.AddButton("Cancel", 528, null);
            cancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = cancel;
            this.FillList();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (Product product in this.productType ?? new List<Product>())
            {
                this.productTypeComboBox.Items.Add(product.Name);
            }
        }

        /// <summary>
        /// Lays out one caption and editor pair: the label starts at x, 3 pixels lower so its text
        /// lines up, and the field starts 92 pixels to the right at 200 by 22. Device at (8, 200)
        /// gives a label at (8, 203) and a combo box at (100, 200).
        /// </summary>
        private void AddField(string caption, Control field, int x, int y)
        {
            this.Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(90, 20) });
            field.Location = new Point(x + 92, y);
            field.Size = new Size(200, 22);
            this.Controls.Add(field);
        }

        private Button AddButton(string text, int x, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(x, 290), Size = new Size(80, 28) };
            if (click != null)
            {
                button.Click += click;
            }
            this.Controls.Add(button);
            return button;
        }

        private void FillList()
        {
            // Clearing the items also clears the selection, so after any Add, Edit or Remove no
            // row is selected, while the editors keep their values.
            this.printerListView.Items.Clear();
            foreach (CGenericPrinter p in this.edited)
            {
                this.printerListView.Items.Add(new ListViewItem(new string[] { p.DeviceName, p.ProductType, p.Orientation.ToString(), p.Enabled ? "Yes" : "No" }));
            }
        }

        /// <summary>
        /// MultiSelect is off, so the count is 0 or 1; -1 means no selection and guards every use
        /// as an index into edited.
        /// </summary>
        private int SelectedIndex
        {
            get { return this.printerListView.SelectedIndices.Count == 1 ? this.printerListView.SelectedIndices[0] : -1; }
        }

        private void ShowSelected()
        {
            if (this.SelectedIndex < 0)
            {
                return;
            }
            CGenericPrinter p = this.edited[this.SelectedIndex];
            this.deviceComboBox.SelectedItem = p.DeviceName;
            this.productTypeComboBox.SelectedItem = p.ProductType;
            this.orientationComboBox.SelectedItem = p.Orientation;
            this.enabledCheckBox.Checked = p.Enabled;
        }

        /// <summary>
        /// A printer needs a device and a product type; the fields are copied into it.
        /// </summary>
        private bool Fill(CGenericPrinter p)
        {
            // Both checks come before any write, so a refused printer is left as it was;
            // orientation needs no check because its list always has a selection.
            if (this.deviceComboBox.SelectedItem == null || this.productTypeComboBox.SelectedItem == null)
            {
                MessageBox.Show("Choose a device and a product type.", "Generic Printer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            p.DeviceName = this.deviceComboBox.SelectedItem.ToString();
            p.ProductType = this.productTypeComboBox.SelectedItem.ToString();
            p.Orientation = (CGenericPrinter.EOrientation)this.orientationComboBox.SelectedItem;
            p.Enabled = this.enabledCheckBox.Checked;
            return true;
        }

        private void AddPrinter()
        {
            // The ID is a fresh GUID in "N" form, 32 hex digits without hyphens. The printer joins
            // edited only if Fill accepts the fields; otherwise it is dropped.
            CGenericPrinter p = new CGenericPrinter { ID = Guid.NewGuid().ToString("N") };
            if (this.Fill(p))
            {
                this.edited.Add(p);
                this.FillList();
            }
        }

        private void EditPrinter()
        {
            // The && keeps Fill, and its message, from running when no row is selected. Fill
            // changes the printer inside edited in place.
            if (this.SelectedIndex >= 0 && this.Fill(this.edited[this.SelectedIndex]))
            {
                this.FillList();
            }
        }

        private void RemovePrinter()
        {
            if (this.SelectedIndex >= 0)
            {
                this.edited.RemoveAt(this.SelectedIndex);
                this.FillList();
            }
        }
    }
}
