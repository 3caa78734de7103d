using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Drarevex.WindowsForm4;

namespace Drarevex.WindowsForm4
{
    internal class PropertyEditor : System.Drawing.Design.UITypeEditor
    {
        // IWindowsFormsEditorService object used to display a modal dialog
        // from a properties grid control
        IWindowsFormsEditorService edSvc;

        /// <summary>
        /// Always returns the same object, so the dialog must edit it in place. On OK the designer
        /// is told the component changed. Without a context, instance, provider or editor service,
        /// nothing is shown.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    PropertyEditorForm PSu = new PropertyEditorForm(value);
                    if (edSvc.ShowDialog(PSu) == DialogResult.OK)
                    {
                        context.OnComponentChanged();
                    }
                }
            }
            return value;
        }

        // GetEditStyle returns UITypeEditorEditStyle.Modal
        // to let the property browser control know 
        // that this editor is a modal dialog based editor
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // The modal style applies only when there is an instance to edit; otherwise the base
            // style is used.
            if ((context != null) && (context.Instance != null))
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }
}
