/*
 * Holds the controls of a dialog built around a menu-contents list view, with text boxes for menu
 * text, command line, arguments and initial directory, four run-option check boxes, a file dialog,
 * add, delete, move, test, OK, cancel and help buttons, and one help provider per control. The
 * constructor first builds the designer controls, then stores three menu items and a help file
 * path passed in by the caller, and finally calls EnableControls.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets {
    public partial class FormUserTool : Form {
        public FormUserTool(MenuItem MenuItemUserTools, MenuItem MenuItemEditTools, MenuItem MenuItemTools, string HelpFile) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The caller's menu items and help file path are stored before EnableControls runs, so
            // that call already sees them set rather than null.
            menuItemUserTools = MenuItemUserTools;
            menuItemEditTools = MenuItemEditTools;
            menuItemTools = MenuItemTools;
            m_HelpFile = HelpFile;
            EnableControls();
        }
        
        /// <summary>
        /// Adds no cleanup of its own, so the base Form disposes the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
        
        private Button buttonAdd;
        private Button buttonOK;
        private Button buttonDelete;
        private Button buttonCancel;
        private Button buttonMovedown;
        private Button buttonTest;
        private Button buttonHelp;
        private Button buttonMoveup;
        private Label labelMenucontents;
        private Label labelCommandline;
        private Label labelMenutext;
        private Label labelArguments;
        private Label labelInitialdirectory;
        private CheckBox checkBoxAskarguments;
        private CheckBox checkBoxRunminimized;
        private CheckBox checkBoxRunstartup;
        private CheckBox checkBoxRunshutdown;
        private OpenFileDialog openFileDialog;
        private TextBox textBoxCommandline;
        private TextBox textBoxMenutext;
        private TextBox textBoxArguments;
        private TextBox textBoxInitialdirectory;
        private ListView listViewMenucontents;
        private HelpProvider helpProviderAdd;
        private HelpProvider helpProviderDelete;
        private HelpProvider helpProviderMoveup;
        private HelpProvider helpProviderMovedown;
        private HelpProvider helpProviderHelp;
        private HelpProvider helpProviderTest;
        private HelpProvider helpProviderMenucontents;
        private HelpProvider helpProviderCommandline;
        private HelpProvider helpProviderMenutext;
        private HelpProvider helpProviderArgument;
        private HelpProvider helpProviderInitialdirectory;
        private HelpProvider helpProviderAskarguments;
        private HelpProvider helpProviderRunstart;
        private HelpProvider helpProviderRunminimized;
        private HelpProvider helpProviderRunshutdown;
        private MenuItem menuItemUserTools;
        private MenuItem menuItemEditTools;
        /// <summary>
        /// Starts at zero for every new instance of the form.
        /// </summary>
        private int savedCount = 0;
        private ColumnHeader columnHeaderMenuContents;

        /// <summary>
        /// Static, so one value is shared by all instances of the form and keeps its value after
        /// one dialog closes and another opens.
        /// </summary>
        private static int IndexOfItem;
        private MenuItem menuItemTools;
        private string m_HelpFile;
    }
}
