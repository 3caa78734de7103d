/*
 * Builds the editor dialog in code. A PropertyGrid bound to the given object fills the form, with
 * Cancel and OK buttons docked along its bottom edge.
 */
using System.Windows.Forms;

namespace Drarevex.WindowsForm4
{
    /// <summary>
    /// PropertyEditor의 대화상자. 편집할 개체를 그 자리에서 PropertyGrid로 고치고 확인(OK) 또는 취소로 닫는다.
    /// </summary>
    internal class PropertyEditorForm : Form
    {
        private readonly PropertyGrid propertyGrid1 = new PropertyGrid();

        public PropertyEditorForm(object value)
        {
            Button okButton = new Button();
            Button cancelButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;
            propertyGrid1.Dock = DockStyle.Fill;
            // The grid writes straight into the object it shows, so edits remain even if the
            // dialog is closed with Cancel.
            propertyGrid1.SelectedObject = value;
            // A null value gives an empty caption and an empty grid.
            this.Text = value == null ? "" : value.GetType().Name;
            this.ClientSize = new System.Drawing.Size(360, 480);
            // Docking follows reverse add order. OK, added last, takes the bottom edge, Cancel
            // sits above it, and the grid fills what is left.
            this.Controls.Add(propertyGrid1);
            this.Controls.Add(cancelButton);
            this.Controls.Add(okButton);
            // Enter presses OK and Esc presses Cancel. Each button's DialogResult closes a modal
            // dialog with that result.
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
        }
    }
}
