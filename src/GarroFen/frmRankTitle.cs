/*
 * Adds or edits one grade (BU_Rank) for frmRankListViewer: its name and its memo. A new grade takes
 * Count, set by the caller before showing, as its Order, so it goes last in the list. Saving sets
 * NeedAnUpdate and RankIdToSelect before closing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres; // Pour l'énumération Mode

namespace GarroFen
{
    internal class frmRankTitle : Form
    {
        Mode m_OpenMode;
        BU_Rank m_RankUpdate;
        private bool m_needAnUpdate;
        private string m_RankIdToSelect;
        private int m_Count;

        private Label lblName;
        private TextBox txtName;
        private Label lblMemo;
        private TextBox txtMemo;
        private Button btnCancel;
        private Button btnSave;

        public frmRankTitle()
        {
            InitializeComponent();
            m_OpenMode = Mode.Add;
        }

        public frmRankTitle(BU_Rank aBU_Rank)
        {
            InitializeComponent();
            m_OpenMode = Mode.Edit;
            m_RankUpdate = aBU_Rank;
            txtName.Text = aBU_Rank.Name;
            txtMemo.Text = aBU_Rank.Memo;
        }

        public bool NeedAnUpdate { get => m_needAnUpdate; set => m_needAnUpdate = value; }
        public string RankIdToSelect { get => m_RankIdToSelect; set => m_RankIdToSelect = value; }
        public int Count { get => m_Count; set => m_Count = value; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_OpenMode == Mode.Add)
                {
                    BU_Rank lNewRank = new BU_Rank();
                    lNewRank.Name = txtName.Text;
                    lNewRank.Memo = txtMemo.Text;
                    lNewRank.Order = m_Count;
                    lNewRank.insert();
                    m_RankIdToSelect = lNewRank.Id.ToString();
                }
                else
                {
                    m_RankUpdate.Name = txtName.Text;
                    m_RankUpdate.Memo = txtMemo.Text;
                    m_RankUpdate.update();
                    m_RankIdToSelect = m_RankUpdate.Id.ToString();
                }
                m_needAnUpdate = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblMemo = new Label();
            this.txtMemo = new TextBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Nom :";
            this.txtName.Location = new System.Drawing.Point(60, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(10, 45);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Text = "Mémo :";
            this.txtMemo.Location = new System.Drawing.Point(60, 42);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(200, 60);
            this.txtMemo.TabIndex = 1;
            this.btnCancel.Location = new System.Drawing.Point(60, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Location = new System.Drawing.Point(165, 115);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Sauvegarder";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(275, 160);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRankTitle";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Grade";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
