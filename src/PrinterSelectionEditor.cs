/*
 * Drop-down property editor that lists the installed printers and returns the one picked, or keeps
 * the old value if none is picked.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace com.bratanix
{
    public class PrinterSelectionEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            ListBox list = new ListBox();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                list.Items.Add(printer);
            }
            list.SelectedItem = value;
            // Any change of selection closes the drop-down, which lets DropDownControl return.
            list.SelectedIndexChanged += delegate { service.CloseDropDown(); };
            service.DropDownControl(list);
            // If the drop-down closes with no selection, the value is returned unchanged.
            return list.SelectedItem ?? value;
        }
    }
}
