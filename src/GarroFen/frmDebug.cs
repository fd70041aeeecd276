/*
 * Shows diagnostic text in a resizable rich-text box. The caller sets Texte before showing the
 * form; the Shown handler appends it once, so later changes to Texte are not displayed. The
 * constructor sizes the window to fit the box.
 */
namespace GarroFen
{
    using System;
    using System.Windows.Forms;

    internal partial class frmDebug : Form
    {
        public frmDebug()
        {
            InitializeComponent();

            // Ajuste les tailles de la fenêtre
            setFrmSize();
        }

        #region Properties
        /// <summary>
        /// Propriété privée Texte à afficher
        /// </summary>
        private string m_Texte;

        /// <summary>
        /// Accède au texte à afficher
        /// </summary>
        public string Texte
        {
            // Read only by the Shown handler, which appends it to any text already in the box.
            get { return m_Texte; }
            set { m_Texte = value; }
        }
        #endregion

        #region Events

        /// <summary>
        /// rajoute le texte transmis au texte déjà stocké dans la prop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDebug_Shown(object sender, EventArgs e)
        {
            // affiche le texte
            rtbMain.AppendText(m_Texte);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Ajuste la taille de la fenêtre
        /// </summary>
        private void setFrmSize()
        {
            // Non-client top band plus 12 + 403 + 10 = 425 at 96 DPI; the width is 12 + 539 + 12 =
            // 563.
            Height = RectangleToScreen(ClientRectangle).Top
                        - Top
                        + (rtbMain.Location.Y
                        + rtbMain.Height + 10);
            Width = rtbMain.Location.X + rtbMain.Width + 12;
        }
        #endregion
    }
}
