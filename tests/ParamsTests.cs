/*
 * Tests the registry round trip of Params and the printer editor. The class is both the service
 * provider and the editor service, so the editor talks straight to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace com.bratanix
{
    public class ParamsTests : IWindowsFormsEditorService, IServiceProvider
    {
        [Theory]
        [InlineData(false, false)]
        [InlineData(true, false)]
        [InlineData(true, true)]
        public void SavedOrClonedValuesLoadBackInTheirHiveAlone(bool localmachine, bool clone)
        {
            // A fresh key for each run keeps earlier runs from supplying the values read back.
            string key = @"Software\ParamsTests\" + Guid.NewGuid();
            Params saved = new Params(localmachine, key);
            saved.Afm = "1";
            saved.Output = Params.OutputEnum.Both;
            saved.OutputFolder = "/tmp";
            saved.OutputPrinter = "Office";
            saved.DataSeparator = ";";
            (clone ? (Params)saved.Clone() : saved).Save();
            Params loaded = new Params(localmachine, key);
            loaded.Load();
            // Reads the same key from the opposite hive, which the save must leave untouched.
            Params other = new Params(!localmachine, key);
            other.Load();
            PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(saved, new Attribute[] { BrowsableAttribute.Yes });
            foreach (PropertyDescriptor d in shown)
            {
                Assert.Equal(d.GetValue(saved), d.GetValue(loaded));
                Assert.Equal("Διάφορα", d.Category);
                // For each shown property of the other-hive instance, ShouldSerializeValue must
                // report nothing to persist. A failure names the property.
                Assert.False(d.ShouldSerializeValue(other), d.Name);
            }
        }

        [Fact]
        public void PrinterEditorTakesThePickedPrinter()
        {
            Assert.Equal("Office", new PrinterSelectionEditor().EditValue(null, this, "old"));
        }

        public object GetService(Type type)
        {
            // Returns itself for every service request, since the editor asks only for
            // IWindowsFormsEditorService.
            return this;
        }

        /// <summary>
        /// Selects Office instead of showing the list, so the editor returns that selection.
        /// </summary>
        void IWindowsFormsEditorService.DropDownControl(Control control)
        {
            ((ListBox)control).SelectedItem = "Office";
        }

        void IWindowsFormsEditorService.CloseDropDown()
        {
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
        {
            return DialogResult.None;
        }
    }
}
