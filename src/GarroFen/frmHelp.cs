/*
 * Shows the help page, a plain window whose button and label take the app's colours when it loads.
 * ApplyColors walks only the form's direct child controls and gives every control whose type is
 * exactly Button the accent background, white text and a base-colour flat border. It then sets the
 * message label's text to the base colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Text;
using GarroFen.Resources.Classes;

namespace GarroFen
{
//====================================================================================================

/// <summary
/// frmHelp
///
/// </summary>

internal class frmHelp : Form
{
/// <summary>
/// Never assigned in this form, so Dispose only releases the base form's resources.
/// </summary>
private System.ComponentModel.IContainer components = null;
private Button okButton;
private Label messageLabel;

//--------------------------------------------------------------------------------------------------

/// <summary
/// Constructor
///
/// </summary>

public frmHelp()
{
InitializeComponent();
}

//==================================================================================================

/// <summary
/// ApplyColors
///
/// </summary>

private void ApplyColors()
{
//--------------
foreach ( Control aql in this.Controls)
{
// The exact-type test skips controls derived from Button, and controls nested inside containers
// are never visited.
if( aql.GetType ()==typeof(Button))
{ Button aqo =(Button)aql;
aqo.BackColor =ThemeColor.PrimaryColor;
aqo.ForeColor =Color.White;
aqo.FlatAppearance.BorderColor =ThemeColor.SecondaryColor;
}
}
// Runs after the loop, so the label is recoloured whether or not any button was found.
messageLabel.ForeColor =ThemeColor.SecondaryColor;
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// Load
///
/// </summary>

private void MessageForm_Load(object sender,EventArgs e)
{
//--------------
ApplyColors();
}

//==================================================================================================

/// <summary
/// Dispose
///
/// </summary>

protected override void Dispose(bool disposing)
{
if( disposing &&components !=null)
{
components.Dispose();
}
base.Dispose(disposing);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// InitializeComponent
///
/// </summary>

private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources =new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
this.okButton =new Button();
this.messageLabel =new Label();
this.SuspendLayout();
//---
this.okButton.FlatAppearance.BorderSize =0;
this.okButton.FlatStyle =FlatStyle.Flat;
this.okButton.Location =new Point(184,134);
this.okButton.Name =StringTable.GetText901();
this.okButton.Size =new Size(75,23);
this.okButton.TabIndex =0;
this.okButton.Text =StringTable.GetText901();
this.okButton.UseVisualStyleBackColor =true;
//---
this.messageLabel.AutoSize =true;
this.messageLabel.Font =new Font(StringTable.GetString6(),15F,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
this.messageLabel.Location =new Point(193,55);
this.messageLabel.Name =StringTable.GetString53();
this.messageLabel.Size =new Size(52,25);
this.messageLabel.TabIndex =1;
this.messageLabel.Text =StringTable.GetText902();
//---
this.AutoScaleDimensions =new SizeF(96F,96F);
this.AutoScaleMode =AutoScaleMode.Dpi;
this.ClientSize =new Size(596,438);
this.Controls.Add(this.messageLabel);
this.Controls.Add(this.okButton);
this.Icon =((Icon)(resources.GetObject(StringTable.GetString16())));
this.Name ="frmHelp";
this.Text =StringTable.GetText904();
this.Load +=new EventHandler(this.MessageForm_Load);
this.ResumeLayout(false);
this.PerformLayout();
}
}
//====================================================================================================
}
