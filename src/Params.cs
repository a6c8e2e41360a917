/*
 * Holds five output settings and persists them through base-class helpers keyed by property name.
 * Save writes them, Load reads them back with fallbacks, and Clone copies them into a new instance
 * built from the base's stored constructor arguments. The attributes drive how a property grid
 * groups, labels and edits each setting.
 */
using System.ComponentModel;

namespace com.bratanix
{
    public class Params : ParamsBase
    {
        private const string CTG_MISC = "Διάφορα";
        public enum OutputEnum { File, Printer, Both };
        /// <summary>
        /// Also serves as Load's fallback and the grid default for DataSeparator.
        /// </summary>
        private const string STR_ESEND = "~~~ESEND~~~"; // string used by ESEND / do not change

        protected Params() : this(false, null) { }
        public Params(string key) : this(false, key) { }
        public Params(bool localmachine, string key) : base(localmachine, key) { }

        /// <summary>
        /// Keys written here must match those read in Load; Output is stored as its integer value.
        /// </summary>
        public override void Save()
        {
            SaveValue("Afm", Afm);
            SaveValue("Output", (int)Output);
            SaveValue("OutputFolder", OutputFolder);
            SaveValue("OutputPrinter", OutputPrinter);
            SaveValue("DataSeparator", DataSeparator);
        }

        public override void Load()
        {
            Afm = LoadString("Afm", string.Empty);
            // Any stored int is cast without a range check; a missing value gives File.
            Output = (OutputEnum)LoadInt("Output", (int)OutputEnum.File);
            OutputFolder = LoadString("OutputFolder", string.Empty);
            OutputPrinter = LoadString("OutputPrinter", string.Empty);
            DataSeparator = LoadString("DataSeparator", STR_ESEND);
        }

        /// <summary>
        /// A new setting must be copied here as well as saved and loaded, or clones lose it.
        /// </summary>
        public override object Clone()
        {
            Params p = new Params(UsesLocalMachine, RegistryString);
            p.Afm = Afm;
            p.Output = Output;
            p.OutputFolder = OutputFolder;
            p.OutputPrinter = OutputPrinter;
            p.DataSeparator = DataSeparator;
            return p;
        }

        [DisplayName("ΑΦΜ Κατόχου ΕΑΦΔΣΣ")]
        [DefaultValue("")]
        [Category(CTG_MISC)]
        public string Afm { get; set; }

        [DisplayName("Έξοδος")]
        [Category(CTG_MISC)]
        [DefaultValue(OutputEnum.File)]
        public OutputEnum Output { get; set; }

        /// <summary>
        /// FolderNameEditor lets the grid open a folder browser for this value.
        /// </summary>
        [Editor(typeof(System.Windows.Forms.Design.FolderNameEditor),
             typeof(System.Drawing.Design.UITypeEditor))]
        [Category(CTG_MISC)]
        [DefaultValue("")]
        [DisplayName("Φάκελος εξόδου")]
        public string OutputFolder { get; set; }

        [Editor(typeof(PrinterSelectionEditor),
              typeof(System.Drawing.Design.UITypeEditor))]
        [Category(CTG_MISC)]
        [DefaultValue("")]
        [DisplayName("Εκτυπωτής εξόδου")]
        public string OutputPrinter { get; set; }

        /// <summary>
        /// Matches Load's fallback, so an unedited separator shows as the default in the grid.
        /// </summary>
        [Category(CTG_MISC)]
        [DefaultValue(STR_ESEND)]
        [DisplayName("Διαχωριστής δεδομένων")]
        public string DataSeparator { get; set; }
    }
}
