/*
 * Shows a borderless dialog that gives a member a rank, with the date it was obtained and a memo,
 * or edits such a link. The ranks come from BU_Rank into the combo box. In Add mode the
 * constructor sets ForceClose, after telling the user, when there is no rank to give: no rank
 * exists, or the member already has them all; the caller then does not show the dialog. Saving
 * refuses an empty choice and a rank the member already has, writes the link, then sets
 * NeedAnUpdate before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres; // Pour l'énumération Mode

namespace GarroFen {
    internal class frmRankAddToMember : Form {
        Mode m_OpenMode;
        /// <summary>
        /// Assigned only in Edit mode, and save changes this same object that the caller passed in.
        /// </summary>
        BU_LPersonRank m_LPersonRankUpdate;
        BU_Rank m_Ranks;
        private bool m_needAnUpdate;
        private bool m_ForceClose;
        private Guid m_PersonId;

        private Label lblMember;
        private Label lblRank;
        private ComboBox cbRank;
        private Label lblObtainedDate;
        private DateTimePicker dtpObtainedDate;
        private Label lblMemo;
        private TextBox tbMemo;
        private Button btnCancel;
        private Button btnSave;
        private Button btnClose;
        private Panel panelTitleBar;
        private Label lblTitleBar;

        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region Constructeur
        public frmRankAddToMember(string aMemberName, Guid aPersonId) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_ForceClose = false;
                m_PersonId = aPersonId;
                m_OpenMode = Mode.Add;
                deleteBordersForm();
                setFrmSize();
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
                lblMember.Text = "Membre : " + aMemberName;
                loadRanks();

                // Plus aucun grade à donner : la form ne sera pas affichée
                if (cbRank.Items.Count == 0) {
                    MessageBox.Show("Aucun grade n'existe." + Environment.NewLine + "Veuillez d'abord créer un grade.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ForceClose = true;
                } else if (allRanksGiven()) {
                    MessageBox.Show("Ce membre possède déjà tous les grades.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ForceClose = true;
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public frmRankAddToMember(BU_LPersonRank aBU_LPersonRank, string aMemberName, Guid aPersonId) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_ForceClose = false;
                m_PersonId = aPersonId;
                m_OpenMode = Mode.Edit;
                m_LPersonRankUpdate = aBU_LPersonRank;
                deleteBordersForm();
                setFrmSize();
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
                lblMember.Text = "Membre : " + aMemberName;
                loadRanks();
                loadLPersonRankDatasToUi(aBU_LPersonRank);
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteBordersForm() {
            this.Text = "";
            ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void setFrmSize() {
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.btnSave.Location.Y + this.btnSave.Height + 10);
            this.Width = this.btnSave.Location.X + this.btnSave.Width + 12;
        }
        #endregion

        #region Propriétés
        public bool NeedAnUpdate {
            get { return this.m_needAnUpdate; }
            set { this.m_needAnUpdate = value; }
        }

        /// <summary>
        /// Set by the Add constructor when there is no rank to give; read before ShowDialog.
        /// </summary>
        public bool ForceClose {
            get { return this.m_ForceClose; }
            set { this.m_ForceClose = value; }
        }
        #endregion

        #region Méthodes
        private void loadRanks() {
            m_Ranks = new BU_Rank();
            DataTable lDtRanks;
            m_Ranks.select_all(out lDtRanks);
            cbRank.DisplayMember = m_Ranks.DisplayFieldName();
            cbRank.ValueMember = m_Ranks.ValueFieldName();
            cbRank.DataSource = lDtRanks;
        }

        private Guid getRankId(int aIndex) {
            return new Guid(((DataRowView)cbRank.Items[aIndex]).Row[m_Ranks.ValueFieldName()].ToString());
        }

        private bool allRanksGiven() {
            BU_LPersonRank lLPersonRank = new BU_LPersonRank();
            for (int i = 0; i < cbRank.Items.Count; i++) {
                if (!lLPersonRank.AlreadyHaveThisRang(m_PersonId, getRankId(i))) {
                    return false;
                }
            }
            return true;
        }

        private void loadLPersonRankDatasToUi(BU_LPersonRank aBU_LPersonRank) {
            for (int i = 0; i < cbRank.Items.Count; i++) {
                if (getRankId(i) == aBU_LPersonRank.RankId) {
                    cbRank.SelectedIndex = i;
                    break;
                }
            }
            dtpObtainedDate.Value = aBU_LPersonRank.ObtainedDate;
            tbMemo.Text = aBU_LPersonRank.Memo;
        }
        #endregion

        #region Evènements
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                if (cbRank.SelectedIndex == -1) {
                    MessageBox.Show("Veuillez sélectionner un grade.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Guid lRankId = getRankId(cbRank.SelectedIndex);
                // Le membre a déjà ce grade (en modification : un autre que le sien)
                if ((m_OpenMode == Mode.Add || lRankId != m_LPersonRankUpdate.RankId) && new BU_LPersonRank().AlreadyHaveThisRang(m_PersonId, lRankId)) {
                    MessageBox.Show("Ce membre possède déjà ce grade.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (m_OpenMode == Mode.Add) {
                    BU_LPersonRank lNewLPersonRank = new BU_LPersonRank();
                    lNewLPersonRank.PersonId = m_PersonId;
                    lNewLPersonRank.RankId = lRankId;
                    lNewLPersonRank.ObtainedDate = dtpObtainedDate.Value;
                    lNewLPersonRank.Memo = tbMemo.Text;
                    lNewLPersonRank.insert();
                } else if (m_OpenMode == Mode.Edit) {
                    m_LPersonRankUpdate.PersonId = m_PersonId;
                    m_LPersonRankUpdate.RankId = lRankId;
                    m_LPersonRankUpdate.ObtainedDate = dtpObtainedDate.Value;
                    m_LPersonRankUpdate.Memo = tbMemo.Text;
                    m_LPersonRankUpdate.update();
                }

                this.m_needAnUpdate = true;
                btnCancel_Click(sender, e);
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void frmRankAddToMember_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void lblTitleBar_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }
        #endregion Evènements

        #region Code généré par le Concepteur Windows Form
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblMember = new Label();
            this.lblRank = new Label();
            this.cbRank = new ComboBox();
            this.lblObtainedDate = new Label();
            this.dtpObtainedDate = new DateTimePicker();
            this.lblMemo = new Label();
            this.tbMemo = new TextBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.panelTitleBar.SuspendLayout();
            this.SuspendLayout();
            //
            // lblMember
            //
            this.lblMember.AutoSize = true;
            this.lblMember.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMember.Location = new Point(10, 70);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new Size(57, 13);
            this.lblMember.TabIndex = 20;
            this.lblMember.Text = "Membre :";
            //
            // lblRank
            //
            this.lblRank.AutoSize = true;
            this.lblRank.Location = new Point(10, 98);
            this.lblRank.Name = "lblRank";
            this.lblRank.Size = new Size(42, 13);
            this.lblRank.TabIndex = 21;
            this.lblRank.Text = "Grade :";
            //
            // cbRank
            //
            this.cbRank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRank.FormattingEnabled = true;
            this.cbRank.Location = new Point(90, 95);
            this.cbRank.Name = "cbRank";
            this.cbRank.Size = new Size(198, 21);
            this.cbRank.TabIndex = 0;
            //
            // lblObtainedDate
            //
            this.lblObtainedDate.AutoSize = true;
            this.lblObtainedDate.Location = new Point(10, 126);
            this.lblObtainedDate.Name = "lblObtainedDate";
            this.lblObtainedDate.Size = new Size(64, 13);
            this.lblObtainedDate.TabIndex = 22;
            this.lblObtainedDate.Text = "Obtention :";
            //
            // dtpObtainedDate
            //
            this.dtpObtainedDate.Format = DateTimePickerFormat.Short;
            this.dtpObtainedDate.Location = new Point(90, 122);
            this.dtpObtainedDate.Name = "dtpObtainedDate";
            this.dtpObtainedDate.Size = new Size(198, 20);
            this.dtpObtainedDate.TabIndex = 1;
            //
            // lblMemo
            //
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new Point(10, 152);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new Size(42, 13);
            this.lblMemo.TabIndex = 23;
            this.lblMemo.Text = "Mémo :";
            //
            // tbMemo
            //
            this.tbMemo.Location = new Point(90, 149);
            this.tbMemo.Multiline = true;
            this.tbMemo.Name = "tbMemo";
            this.tbMemo.Size = new Size(198, 60);
            this.tbMemo.TabIndex = 2;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(9, 97, 131);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(84, 219);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnSave
            //
            this.btnSave.BackColor = Color.FromArgb(9, 97, 131);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(188, 219);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 40);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Sauvegarder";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(270, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // panelTitleBar
            //
            this.panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(300, 60);
            this.panelTitleBar.TabIndex = 30;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(113, 16);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(74, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Grade";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.lblTitleBar_MouseDown);
            //
            // frmRankAddToMember
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 270);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.lblRank);
            this.Controls.Add(this.cbRank);
            this.Controls.Add(this.lblObtainedDate);
            this.Controls.Add(this.dtpObtainedDate);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.tbMemo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmRankAddToMember";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Grade";
            this.MouseDown += new MouseEventHandler(this.frmRankAddToMember_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
