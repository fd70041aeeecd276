using System.Windows.Forms;

namespace GarroFen
{
    internal partial class frmMember
    {
        private System.ComponentModel.IContainer components = null;

        // Informations générales
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private Label lblLastName;
        private Label lblFirstName;
        private Label lblBirthDate;
        private DateTimePicker dtpBirthDate;
        private Label lblGroup;
        private ComboBox cboGroup;
        private Label lblReference;
        private TextBox txtProfession;
        private ComboBox cboCivility;
        private TextBox txtReference;
        private Label lblCivility;
        private Label lblProfession;

        // Photo d'identité
        private PictureBox picPhoto;
        private PictureBox picPhotoMenu;
        private ContextMenuStrip mnuPhoto;
        private ToolStripMenuItem mnuPhotoEdit;
        private ToolStripMenuItem mnuPhotoDelete;

        private GroupBox grpAccount;
        private Label lblAccount;
        private TextBox txtAccount;
        private PictureBox picAccountWarning;
        private Button btnPrintLabel;

        private GroupBox grpVisit;
        private Label lblVisitDate;
        private DateTimePicker dtpVisitDate;
        private CheckBox chkVisited;

        // Adresse
        private GroupBox grpAddress;
        private Label lblCity;
        private TextBox txtStreet;
        private Label lblNumber;
        private TextBox txtNumber;
        private Label lblBox;
        private TextBox txtBox;
        private Label lblPostalCode;
        private TextBox txtCity;
        private Label lblStreet;
        private TextBox txtCountry;
        private Label lblCountry;
        private TextBox txtPostalCode;
        private PictureBox picAddress;

        // Autres éléments de l'UI
        private TextBox txtDescription;
        private Label lblDescription;
        private Button btnOk;
        private Button btnCancel;
        private Button btnClose;
        private Panel pnlHeader;
        private Label lblHeader;
        private Button btnReadCard;
        private Button btnCardDiagnostics;
        private ToolTip toolTip;
    }
}
