/*
 * Shows a block of text in a rich text box that is anchored on all sides. The text is stored by
 * ContentText(value) and appended only when the form is first shown, so it must be set before the
 * form is shown, and later changes are not displayed.
 */
using App.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs;

internal class TextViewerForm : Form
{
    private string contentText;
    private RichTextBox textBox;

    private IContainer components = null;

    public TextViewerForm()
    {
        this.InitializeComponent();
        this.AdjustFormSize();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string ContentText()
    {
        return contentText;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void ContentText(string value)
    {
        contentText = value;
    }

    private void TextViewerForm_Shown(object sender, EventArgs e)
    {
        this.textBox.AppendText(contentText);
    }

    private void AdjustFormSize()
    {
        this.Height = this.RectangleToScreen(this.ClientRectangle).Top -
                      this.Top + (this.textBox.Location.Y + this.textBox.Height + 10);
        // With the designer values this is 12 + 539 + 12 = 563, matching the client width.
        this.Width = this.textBox.Location.X + this.textBox.Width + 12;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var componentResourceManager = new ComponentResourceManager(typeof(TextViewerForm));
        this.textBox = new RichTextBox();
        this.SuspendLayout();
        this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.textBox.Location = new Point(12, 12);
        this.textBox.Name = StringTable.GetString117();
        this.textBox.Size = new Size(539, 403);
        this.textBox.TabIndex = 0;
        this.textBox.Text = StringTable.GetString1();
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(563, 427);
        this.Controls.Add(this.textBox);
        this.Icon = (Icon)componentResourceManager.GetObject(StringTable.GetString16());
        this.Name = StringTable.GetString118();
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.GetString119();
        Shown += new EventHandler(this.TextViewerForm_Shown);
        this.ResumeLayout(false);
    }
}
