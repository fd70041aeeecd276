/*
 * Shows a custom message dialog with no caption bar. The constructor runs its steps in a fixed
 * order: it fills the title, removes the caption, sizes the window to the button row, picks an
 * icon and header colour for the message type, renders the message and sets up the buttons. The
 * message goes through ConvertSimpleHtmlToRtf, which escapes RTF special characters, turns a few
 * tags into RTF control words (passing their text through EscapeNonAscii) and wraps the result in
 * a document with a four-colour table. A mouse press on the header, the title label or the form
 * body lets the user drag the window through two user32 calls.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace GarroFen.Forms
{
    class frmMyMessageBox : Form
    {
        #region Allows to move the Form
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion
        #region property
        /// <summary>
        /// Header colour picked by setImageAndColors and applied by setControlsColor.
        /// </summary>
        Color g_Color;

        private System.Windows.Forms.DialogResult m_DialogResult;
        /// <summary>
        /// Records OK only when btnOK_Click runs. This is separate from Form.DialogResult, which
        /// follows the DialogResult value the designer sets on each button.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult1
        {
            get { return m_DialogResult; }
            set { m_DialogResult = value; }
        }

        #endregion
        private System.ComponentModel.IContainer components = null;

        private Panel panelTitleBar;
        private Button btnClose;
        private Label lblTitleBar;
        private PictureBox pbInfoImage;
        private RichTextBox rtbMessage;
        /// <summary>
        /// Row holding the three buttons, hidden in the designer. setImageAndColors shows it only
        /// for ContinueShopping, ReminderYellow and ReminderRed. setFrmSize measures it whether or
        /// not it is visible.
        /// </summary>
        private Panel pnlBtnAddedToCart;
        private Button btnCenter;
        private Button btnRight;
        private Button BtnLeft;

        #region constructor
        public frmMyMessageBox(string aFrmTitle, string aMessage, Resoucres.MyMessageBoxType aMyMessageBoxEnum, Resoucres.MyMessageBoxButtons aMyMessageBoxButtons)
        {
            // The title must be set before setFrmSize. The label is AutoSize, so its width, which
            // is used for centring, only matches the new text after this assignment.
            InitializeComponent();
            lblTitleBar.Text = aFrmTitle;
            deleteBordersForm();
            setFrmSize();
            setImageAndColors(aMyMessageBoxEnum);
            setMessage(aMessage);
            setBtn(aMyMessageBoxButtons);
        }
        #endregion
        private void setBtn(Resoucres.MyMessageBoxButtons aMyMessageBoxButtons)
        {
            // Only OK is handled. Any other value leaves the buttons as the designer set them. The
            // Click handler is added on every call, so calling this twice would close the form
            // twice.
            switch (aMyMessageBoxButtons)
            {
                case Resoucres.MyMessageBoxButtons.OK:
                    BtnLeft.Visible = false;
                    btnCenter.Visible = false;
                    btnRight.Visible = true;
                    btnRight.Text = "OK";
                    btnRight.Click += btnOK_Click;
                    break;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_DialogResult = DialogResult.OK;
            Close();
        }
        // Choose the image and color according to the MsgBoxEnum
        private void setImageAndColors(Resoucres.MyMessageBoxType aMyMessageBoxEnum)
        {
            // Any type without a case falls to default, which shows the ladybug image with the
            // same colour as Hand.
            switch (aMyMessageBoxEnum)
            {
                case Resoucres.MyMessageBoxType.Information:
                    pbInfoImage.Image = Properties.Resources.info_bleu_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#0A4EAF");
                    break;
                case Resoucres.MyMessageBoxType.Error:
                    pbInfoImage.Image = Properties.Resources.error_red_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#F25A3C");
                    break;
                case Resoucres.MyMessageBoxType.Question:
                    pbInfoImage.Image = Properties.Resources.question_bleu_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#0029E7");
                    break;
                case Resoucres.MyMessageBoxType.Exclamation:
                    pbInfoImage.Image = Properties.Resources.Exclamation_red_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#F74C62");
                    break;
                case Resoucres.MyMessageBoxType.Warning:
                    pbInfoImage.Image = Properties.Resources.warning_orange_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#F29C1F");
                    break;
                case Resoucres.MyMessageBoxType.Success:
                    pbInfoImage.Image = Properties.Resources.valid_green_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#00B403");
                    break;
                case Resoucres.MyMessageBoxType.Asterisk:
                    pbInfoImage.Image = Properties.Resources.asterisk_blue_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#03B8FF");
                    break;
                case Resoucres.MyMessageBoxType.Hand:
                    pbInfoImage.Image = Properties.Resources.hand;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#5978BB");
                    break;
                case Resoucres.MyMessageBoxType.Stop:
                    pbInfoImage.Image = Properties.Resources.stop_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#C6001C");
                    break;
                case Resoucres.MyMessageBoxType.Critical:
                    pbInfoImage.Image = Properties.Resources.error_red_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#F74C62");
                    break;
                case Resoucres.MyMessageBoxType.ContinueShopping:
                    pbInfoImage.Image = Properties.Resources.cart_gris_added_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#84B5CB");
                    pnlBtnAddedToCart.Visible = true;
                    break;
                case Resoucres.MyMessageBoxType.ReminderYellow:
                    pbInfoImage.Image = Properties.Resources.reminder_yellow_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#F29C1F");
                    pnlBtnAddedToCart.Visible = true;
                    break;
                case Resoucres.MyMessageBoxType.ReminderRed:
                    pbInfoImage.Image = Properties.Resources.reminder_red_512;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#C6001C");
                    pnlBtnAddedToCart.Visible = true;
                    break;
                default:
                    pbInfoImage.Image = Properties.Resources.ladybug;
                    g_Color = System.Drawing.ColorTranslator.FromHtml("#5978BB");
                    break;
            }
            // The colour is applied only here, after the switch, so every case including default
            // updates the header.
            setControlsColor();
        }

        // Set the header color
        private void setControlsColor()
        {
            panelTitleBar.BackColor = g_Color;
        }
        private void setMessage(string amessage)
        {
            // Clearing first drops any earlier text. The Rtf setter that follows throws if the
            // converted string is not valid RTF, and a null message fails earlier, inside the
            // converter.
            rtbMessage.Clear();

            // Convert the simple HTML to RTF
            rtbMessage.Rtf = ConvertSimpleHtmlToRtf(amessage);
        }

        // Delete the header of the window
        private void deleteBordersForm()
        {
            // With Text empty and ControlBox false, a FixedSingle form draws no caption bar, so
            // only the thin border stays around the custom header panel.
            this.Text = "";
            ControlBox = false;
            // Reading Handle creates the window handle if none exists yet, so the screen can be
            // resolved this early.
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        // set the size of the form according to the Last Control
        private void setFrmSize()
        {
            // The first term is the non-client offset, the distance from the window top to the
            // client area. The second is the bottom of the button row plus 10. With the designer
            // values that is 357 + 61 + 10 = 428 client pixels.
            this.Height = (this.RectangleToScreen(this.ClientRectangle).Top - this.Top) + (pnlBtnAddedToCart.Location.Y + pnlBtnAddedToCart.Height + 10);
            // Keeps the same 12-pixel left margin on the right: 12 + 771 + 12 = 795.
            this.Width = (pnlBtnAddedToCart.Location.X + pnlBtnAddedToCart.Width + 12);
            // Centres the title horizontally. For example, a 107-pixel label in a 795-pixel panel
            // gets Left = (795 - 107) / 2 = 344.
            lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            //Used to the form move.
            ReleaseCapture();
            // Releasing capture first frees the mouse from the pressed control, so the window
            // receives this request while the button is still down. The same two calls appear in
            // all three MouseDown handlers.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void frmMyMessageBox_MouseDown(object sender, MouseEventArgs e)
        {
            //Used to the form move.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void lblTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            //Used to the form move.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

    

    /// <summary>
    /// Backslashes and braces must be escaped before any tag is converted. Otherwise the control
    /// words added below would be escaped too. Without Singleline, the lazy patterns never match
    /// across a newline, and unknown tags pass through as literal text.
    /// </summary>
    public string ConvertSimpleHtmlToRtf(string html)
        {
            // Escape RTF special characters
            html = html.Replace(@"\", @"\\")
                       .Replace("{", @"\{")
                       .Replace("}", @"\}");

            // Handle headings
            html = Regex.Replace(html, @"<h1>(.*?)</h1>", m => @"{\li0\fs48\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);
            // Sizes are in half-points, so fs36 is 18 pt. Each heading is a group that ends by
            // resetting to fs24. For example, "<h2>Hi</h2>" becomes "{\li0\fs36\b Hi\b0}\fs24 ".
            html = Regex.Replace(html, @"<h2>(.*?)</h2>", m => @"{\li0\fs36\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<h3>(.*?)</h3>", m => @"{\li0\fs28\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<h4>(.*?)</h4>", m => @"{\li0\fs24\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<h5>(.*?)</h5>", m => @"{\li0\fs20\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<h6>(.*?)</h6>", m => @"{\li0\fs16\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<h7>(.*?)</h7>", m => @"{\li0\fs12\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0}\fs24 ", RegexOptions.IgnoreCase);

            // Handle line breaks
            html = Regex.Replace(html, @"<br ?/?>", @"\line ", RegexOptions.IgnoreCase);

            // Handle bold text
            html = Regex.Replace(html, @"<b>(.*?)</b>", m => @"\b " + EscapeNonAscii(m.Groups[1].Value) + @"\b0 ", RegexOptions.IgnoreCase);
            // Handles <b> or </b> tags left unpaired by the regex above. The text after them is
            // not passed through EscapeNonAscii. The trailing space ends each control word.
            html = html.Replace("<b>", @"\b ").Replace("</b>", @"\b0 ");

            // Handle paragraphs with styles (color)
            html = Regex.Replace(html, @"<p\s+style\s*=\s*""color\s*:\s*(#[0-9a-fA-F]{3,6}|[a-zA-Z]+)\s*;"">(.*?)</p>",
                m =>
                {
                    // The pattern requires exactly style="color:X;" with its semicolon. For
                    // example, <p style="color:#FF0000;">Hi</p> becomes "{\cf1 Hi}\line ".
                    string colorValue = m.Groups[1].Value;
                    string content = m.Groups[2].Value;
                    string rtfColor = ConvertColorToRtf(colorValue);
                    return @"{\" + rtfColor + " " + EscapeNonAscii(content) + @"}\line ";
                }, RegexOptions.IgnoreCase);

            // Handle regular paragraphs
            html = Regex.Replace(html, @"<p>(.*?)</p>", m => EscapeNonAscii(m.Groups[1].Value) + @"\line ", RegexOptions.IgnoreCase);

            // Wrap in RTF tags
            string rtf = @"{\rtf1\ansi\deff0" +
                         @"{\colortbl ;" +
                         @"\red255\green0\blue0;" +    // Red
                         @"\red0\green0\blue255;" +    // Blue
                         @"\red0\green255\blue0;" +    // Green
                         @"\red255\green165\blue0;" +  // Orange
                         @"}" +
                         @"\li0\fs24 " + html + @"}";

            // The empty entry before the first semicolon in the colour table is index 0. Red,
            // blue, green and orange are therefore cf1 to cf4, which matches ConvertColorToRtf.
            return rtf;
        }


        /// <summary>
        /// Matching ignores case, but only these four names and their six-digit codes are
        /// recognised. "#f00", "purple" and any other value return cf0.
        /// </summary>
        private string ConvertColorToRtf(string color)
        {
            switch (color.ToLower())
            {
                case "red":
                case "#ff0000": return "cf1";
                case "blue":
                case "#0000ff": return "cf2";
                case "green":
                case "#00ff00": return "cf3";
                case "orange":
                case "#ffa500": return "cf4";
                default: return "cf0"; // Default color (black)
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 74-pixel header docked at the top, the close button anchored
        /// top-right, the image and read-only borderless message box below, and the hidden button
        /// row at the bottom. MouseDown handlers are wired on the header, the title label and the
        /// form for dragging.
        /// </summary>
        private void InitializeComponent()
        {
            panelTitleBar = new Panel();
            btnClose = new Button();
            lblTitleBar = new Label();
            pbInfoImage = new PictureBox();
            rtbMessage = new RichTextBox();
            pnlBtnAddedToCart = new Panel();
            BtnLeft = new Button();
            btnCenter = new Button();
            btnRight = new Button();
            panelTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbInfoImage).BeginInit();
            pnlBtnAddedToCart.SuspendLayout();
            SuspendLayout();
            // 
            // panelTitleBar
            // 
            panelTitleBar.BackColor = Color.FromArgb(89, 120, 187);
            panelTitleBar.Controls.Add(btnClose);
            panelTitleBar.Controls.Add(lblTitleBar);
            panelTitleBar.Dock = DockStyle.Top;
            panelTitleBar.Location = new Point(0, 0);
            panelTitleBar.Margin = new Padding(4);
            panelTitleBar.Name = "panelTitleBar";
            panelTitleBar.Size = new Size(795, 74);
            panelTitleBar.TabIndex = 43;
            panelTitleBar.MouseDown += panelTitleBar_MouseDown;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(759, 0);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(40, 37);
            btnClose.TabIndex = 3;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // lblTitleBar
            // 
            lblTitleBar.Anchor = AnchorStyles.None;
            lblTitleBar.AutoSize = true;
            lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitleBar.ForeColor = Color.White;
            lblTitleBar.Location = new Point(330, 21);
            lblTitleBar.Margin = new Padding(4, 0, 4, 0);
            lblTitleBar.Name = "lblTitleBar";
            lblTitleBar.Size = new Size(107, 26);
            lblTitleBar.TabIndex = 0;
            lblTitleBar.Text = "Taux TVA";
            lblTitleBar.MouseDown += lblTitleBar_MouseDown;
            // 
            // pbInfoImage
            // 
            pbInfoImage.Image = Properties.Resources.BlankProfileFoto;
            pbInfoImage.Location = new Point(15, 86);
            pbInfoImage.Margin = new Padding(3, 2, 3, 2);
            pbInfoImage.Name = "pbInfoImage";
            pbInfoImage.Size = new Size(133, 123);
            pbInfoImage.SizeMode = PictureBoxSizeMode.Zoom;
            pbInfoImage.TabIndex = 44;
            pbInfoImage.TabStop = false;
            pbInfoImage.Tag = "";
            // 
            // rtbMessage
            // 
            rtbMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rtbMessage.BackColor = SystemColors.Control;
            rtbMessage.BorderStyle = BorderStyle.None;
            rtbMessage.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            rtbMessage.Location = new Point(163, 86);
            rtbMessage.Margin = new Padding(4);
            rtbMessage.Name = "rtbMessage";
            rtbMessage.ReadOnly = true;
            rtbMessage.Size = new Size(619, 264);
            rtbMessage.TabIndex = 45;
            rtbMessage.Text = "";
            // 
            // pnlBtnAddedToCart
            // 
            pnlBtnAddedToCart.Controls.Add(BtnLeft);
            pnlBtnAddedToCart.Controls.Add(btnCenter);
            pnlBtnAddedToCart.Controls.Add(btnRight);
            pnlBtnAddedToCart.Location = new Point(12, 357);
            pnlBtnAddedToCart.Name = "pnlBtnAddedToCart";
            pnlBtnAddedToCart.Size = new Size(771, 61);
            pnlBtnAddedToCart.TabIndex = 46;
            pnlBtnAddedToCart.Visible = false;
            // 
            // BtnLeft
            // 
            BtnLeft.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnLeft.BackColor = Color.FromArgb(89, 120, 187);
            BtnLeft.DialogResult = DialogResult.Cancel;
            BtnLeft.FlatAppearance.BorderSize = 0;
            BtnLeft.FlatStyle = FlatStyle.Flat;
            BtnLeft.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BtnLeft.ForeColor = Color.White;
            BtnLeft.Location = new Point(359, 12);
            BtnLeft.Margin = new Padding(3, 2, 3, 2);
            BtnLeft.Name = "BtnLeft";
            BtnLeft.Size = new Size(133, 49);
            BtnLeft.TabIndex = 45;
            BtnLeft.Text = "Btn Left";
            BtnLeft.UseVisualStyleBackColor = false;
            BtnLeft.Visible = false;
            // 
            // btnCenter
            // 
            btnCenter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCenter.BackColor = Color.FromArgb(89, 120, 187);
            btnCenter.DialogResult = DialogResult.Cancel;
            btnCenter.FlatAppearance.BorderSize = 0;
            btnCenter.FlatStyle = FlatStyle.Flat;
            btnCenter.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCenter.ForeColor = Color.White;
            btnCenter.Location = new Point(498, 12);
            btnCenter.Margin = new Padding(3, 2, 3, 2);
            btnCenter.Name = "btnCenter";
            btnCenter.Size = new Size(133, 49);
            btnCenter.TabIndex = 44;
            btnCenter.Text = "Btn Center";
            btnCenter.UseVisualStyleBackColor = false;
            btnCenter.Visible = false;
            // 
            // btnRight
            // 
            btnRight.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnRight.BackColor = Color.FromArgb(89, 120, 187);
            btnRight.DialogResult = DialogResult.Cancel;
            btnRight.FlatAppearance.BorderSize = 0;
            btnRight.FlatStyle = FlatStyle.Flat;
            btnRight.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRight.ForeColor = Color.White;
            btnRight.Location = new Point(637, 12);
            btnRight.Margin = new Padding(3, 2, 3, 2);
            btnRight.Name = "btnRight";
            btnRight.Size = new Size(133, 49);
            btnRight.TabIndex = 43;
            btnRight.Text = "Btn Right";
            btnRight.UseVisualStyleBackColor = false;
            // 
            // frmMyMessageBox
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(795, 430);
            ControlBox = false;
            Controls.Add(pnlBtnAddedToCart);
            Controls.Add(rtbMessage);
            Controls.Add(pbInfoImage);
            Controls.Add(panelTitleBar);
            Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            Name = "frmMyMessageBox";
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmMyMessageBox";
            MouseDown += frmMyMessageBox_MouseDown;
            panelTitleBar.ResumeLayout(false);
            panelTitleBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbInfoImage).EndInit();
            pnlBtnAddedToCart.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Builds RTF-safe text one character at a time. ASCII characters are copied unchanged. Any
        /// character above 127 is encoded in code page 1252 and each resulting byte is written as
        /// \'hh, so "é" becomes "\'e9".
        /// </summary>
        internal static string EscapeNonAscii(string input)
        {
            var sb = new System.Text.StringBuilder();
            var encoding = System.Text.Encoding.GetEncoding(1252); // Windows-1252 pour les caractères accentués
            foreach (char c in input)
            {
                if (c > 127) // Caractères non ASCII
                {
                    // A character that code page 1252 cannot represent, including each half of a
                    // surrogate pair, comes back as the encoder's replacement "?", so it shows as
                    // a question mark.
                    byte[] bytes = encoding.GetBytes(new[] { c });
                    foreach (byte b in bytes)
                        sb.AppendFormat("\\'{0:x2}", b);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
