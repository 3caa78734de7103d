using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Drarevex.charts;
namespace Drarevex.WindowsForm4
{
    #region [Event Arguments]

    /// <summary>
    /// Provide data for the DataBinding event of the ElvoLio control.
    /// </summary>
    ///
    public class ChartDataBindingEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the bound value as a string for handlers of the data binding event.
        /// </summary>
        private string _Value;

        /// <summary>Initializes a new instance of the ChartDataBindingEventArgs class.</summary>
        public ChartDataBindingEventArgs()
        {
        }

        /// <summary>Value to objects bound to the DataBinding event.</summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }

    /// <summary>
    /// Provide data for the Context-Menu event of the ElvoLio control.
    /// </summary>
    ///
    public class ContextMenuEventArgs : EventArgs
    {
        /// <summary>
        /// Handlers set Cancel to true to cancel the menu element; it defaults to false.
        /// </summary>
        private bool _Cancel = false;
        private string _Name;
        private Bitmap _Image;
        private System.Windows.Forms.ToolStripItem _item;
        private readonly ContextMenuType _ContextMenuType;

        public event EventHandler Click;

        /// <summary>Initializes a new instance of the ContextMenuEventArgs class.</summary> 
        public ContextMenuEventArgs(ContextMenuType contextMenuType, System.Windows.Forms.ToolStripItem thisItem)
        {
            // thisItem must not be null. The item keeps a handler on this object for as long as
            // the item lives.
            _ContextMenuType = contextMenuType;
            _item = thisItem;
            _item.Click += new EventHandler(_item_Click);
        }

        /// <summary>
        /// Re-raises the item's click with this object as sender, so handlers can read the menu
        /// type and name.
        /// </summary>
        void _item_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Raises Click only when a handler is attached.
        /// </summary>
        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        /// <summary>The name of the Context Menu Element. </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>The image of the Context Menu Element.</summary> 
        public Bitmap Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>The whether the Context Menu Element is cancled by the user's code.</summary> 
        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }

        /// <summary>The type of the Context Menu Element.</summary> 
        public ContextMenuType ContextMenuType
        {
            get { return _ContextMenuType; }
        }
    }
    #endregion [Event Arguments]

    /// <summary>
    /// Handles the ChartContextMenuCreated event of the ElvoLio control.
    /// </summary>
    public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);
}
