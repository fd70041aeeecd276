/*
 * Edits one subscription period, either inserting a new record or updating an existing one. Each
 * constructor stores the owning subscription id, builds the controls and sizes the form around the
 * OK button. The update constructor also copies the existing record's dates and period count into
 * the controls. The quick-duration buttons set the end date by adding months to the start picker's
 * current value (twelve adds one year), so they must be pressed after the start date is chosen;
 * changing the start date later leaves the end date where it was. The plus and minus buttons step
 * the period count within its Minimum and Maximum, and the up-down's first child control is hidden
 * on load. OK writes the controls into a new or the existing Subscription, saves it, records the
 * result for the caller and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Text;
using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen
{
//====================================================================================================

/// <summary
/// frmSubscription
///
/// </summary>

internal class frmSubscription : Form
{
#region Variables

/// <summary>
/// Native call used by the three mouse-down handlers; each of them calls it before SendMessage.
/// </summary>
[DllImport("user32.DLL", EntryPoint="ReleaseCapture")] static extern void ReleaseCapture();
/// <summary>
/// Declared with all-int arguments and no return value; every handler passes this form's Handle and
/// the same fixed values.
/// </summary>
[DllImport("user32.DLL", EntryPoint="SendMessage")] static extern void SendMessage(System.IntPtr p0, int p1, int p2, int p3);

/// <summary>
/// Set by whichever constructor ran: Insert by the id-only one, Update by the one taking a
/// Subscription; OkButton_Click branches on it to choose Insert() or Update().
/// </summary>
private Mode mode;
/// <summary>
/// Assigned only by the update constructor, so it stays null in insert mode and is used only in the
/// Update branch.
/// </summary>
private BU_Subscription subscription;
/// <summary>
/// Starts false and becomes true only after Insert() or Update() returns without throwing; callers
/// read it after the dialog closes to tell a save from a cancel.
/// </summary>
private bool isSaved; public bool NeedAnUpdate { get => isSaved; set => isSaved = value; }
/// <summary>
/// Holds the saved record's Id as text; stays null until a save succeeds.
/// </summary>
private string resultId; public string SubscriptionIdToSelect { get => resultId; set => resultId = value; }
/// <summary>
/// Passed to new Guid on insert, so it must be in a Guid format; a bad value throws there and is
/// reported by the save handler's catch.
/// </summary>
private string subscriptionId;

/// <summary>
/// Owns the tooltip, so disposing it in Dispose also releases the tooltip.
/// </summary>
private System.ComponentModel.IContainer components = null;
private Button closeButton;
private Button okButton;
private DateTimePicker startDatePicker;
private DateTimePicker endDatePicker;
private Label startDateLabel;
private Label endDateLabel;
private Button cancelButton;
private Panel headerPanel;
private Label titleLabel;
private GroupBox durationGroupBox;
private Button sixMonthsButton;
private Button threeMonthsButton;
private Button twelveMonthsButton;
private Button nineMonthsButton;
private Button oneMonthButton;
private ToolTip toolTip;
private Button fiveMonthsButton;
private Button elevenMonthsButton;
private Label periodCountLabel;
private NumericUpDown periodCountUpDown;
private Button decreaseButton;
private Button increaseButton;
#endregion

//--------------------------------------------------------------------------------------------------

/// <summary
/// ConstructorInsert
///
/// </summary>

public frmSubscription(string p0)
{
// Any failure during setup is shown and swallowed, so the caller still receives a form object that
// may be only partly built.
try
{
InitializeComponent();
isSaved =false;
subscriptionId =p0;
mode =Mode.Add ;SetupForm();
// Runs after InitializeComponent because it sizes the form from okButton's position and size.
AdjustSize();


       }

catch(Exception ex3)
{
// The message is a string-table text, a newline and the exception text, with the running
// assembly's name as the caption.
MessageBox.Show(StringTable.GetString19( ) +Environment.NewLine +ex3.Message,System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,MessageBoxButtons.OK,MessageBoxIcon.Hand);}
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// ConstructorUpdate
///
/// </summary>

public frmSubscription(BU_Subscription p0,string p1)
{
try
{
InitializeComponent();
isSaved =false;
subscriptionId =p1;
mode =Mode.Edit ;
// Kept so the OK handler updates this same object instead of creating a new one.
subscription =p0;
SetupForm();
AdjustSize();


     // Runs last, after the controls exist; a date outside a picker's allowed range throws here
     // and lands in the catch below.
     this.FillData(p0);}

catch(Exception ex2)
{
// Same error reporting as the insert constructor.
MessageBox.Show(StringTable.GetString19( ) +Environment.NewLine +ex2.Message,System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,MessageBoxButtons.OK,MessageBoxIcon.Hand);}
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// SetupForm
///
/// </summary>

private void SetupForm()
{
// Replaces the title set in InitializeComponent with a string-table text.
this.Text =StringTable.GetString1( );
this.ControlBox =false;
// Reading Handle forces the window handle to be created, and maximizing is limited to the working
// area of the screen the form is on.
this.MaximizedBounds =Screen.FromHandle(this.Handle).WorkingArea;
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// AdjustSize
///
/// </summary>

private void AdjustSize()
{
//---
this.Height =this.RectangleToScreen(this.ClientRectangle).Top -this.Top +okButton .Location.Y +okButton .Height +10;
//---
this.Width =okButton .Location.X +okButton .Width +12;
}

//==================================================================================================

/// <summary
/// CloseClick
///
/// </summary>

private void CloseButton_Click(object sender,EventArgs e)
{
//---
Close();
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// filldata
///
/// </summary>

private void FillData(BU_Subscription p0)
{
//---
if(!(p0.StartDate.HasValue))
{
//---
startDatePicker.Format =DateTimePickerFormat.Custom;
// A missing start date is displayed with a custom format string instead of a date, and OK keeps it
// missing unless a date is chosen, which switches the picker back to Short.
startDatePicker.CustomFormat =StringTable.GetString49( );
startDatePicker.ValueChanged +=(s,ev) =>startDatePicker.Format =DateTimePickerFormat.Short;
}
//---
else
{
//---
startDatePicker.Format =DateTimePickerFormat.Short;
// Format goes back to Short so the date itself is shown; Convert.ToDateTime unwraps the nullable
// value.
startDatePicker.Value =Convert.ToDateTime(p0.StartDate);
}
//---
if(!(p0.EndDate.HasValue))
{
//---
endDatePicker.Format =DateTimePickerFormat.Custom;
// Same handling as for a missing start date.
endDatePicker.CustomFormat =StringTable.GetString49( );
endDatePicker.ValueChanged +=(s,ev) =>endDatePicker.Format =DateTimePickerFormat.Short;
}
//---
else
{
//---
endDatePicker.Format =DateTimePickerFormat.Short;
endDatePicker.Value =Convert.ToDateTime(p0.EndDate);
}
//---
if(p0.NbParticipations ==0){periodCountUpDown.Value =0;}
else{periodCountUpDown.Value =p0.NbParticipations;}

}

//--------------------------------------------------------------------------------------------------

/// <summary
/// OKClick
///
/// </summary>

private void OkButton_Click(object sender,EventArgs e)
{
//---
try
{
//---
if( mode ==Mode.Add)
{
//---
BU_Subscription apr =new BU_Subscription();
// Both dates come straight from the pickers, even if one was displayed with the custom format.
apr.StartDate =startDatePicker.Value;
apr.EndDate =endDatePicker.Value;
// CreationDate is stamped with the local time only on insert; the update branch leaves it as
// loaded.
apr.CreationDate =DateTime.Now;
apr.PersonId =new Guid(subscriptionId);
// Convert.ToInt32 narrows the up-down's decimal Value to an int.
apr.NbParticipations =Convert.ToInt32(periodCountUpDown.Value);
// Id is read only after Insert() returns, so the caller gets whatever Id the record holds at that
// point.
apr.insert();
//---
resultId =apr.Id.ToString();
}
//---
else if( mode ==Mode.Edit)
{
//---
subscription.StartDate =startDatePicker.Format ==DateTimePickerFormat.Custom ?subscription.StartDate :startDatePicker.Value;
subscription.EndDate =endDatePicker.Format ==DateTimePickerFormat.Custom ?subscription.EndDate :endDatePicker.Value;
subscription.NbParticipations =Convert.ToInt32(periodCountUpDown.Value);
// The Id handed back is that of the existing record.
subscription.update();
//---
resultId =subscription.Id.ToString();
}
//---
isSaved =true;
// Reached only when no step above threw, so NeedAnUpdate being true always means a save finished before
// the form closed.
this.CloseButton_Click(sender,e);
}

catch(Exception ex3)
{
// On any failure the error is shown and the dialog stays open with NeedAnUpdate unchanged, so the user
// can correct the input and try again.
MessageBox.Show(ex3.Message,Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
}
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// CancelClick
///
/// </summary>

private void CancelButton_Click(object sender,EventArgs e)
{
//---
Close();
}

//==================================================================================================

/// <summary
/// HeaderPanelMouseDown
///
/// </summary>

private void HeaderPanel_MouseDown(object sender,MouseEventArgs e)
{
//---
ReleaseCapture();
// Mouse capture is released first, then the fixed message is sent to this form's own handle; the
// title-label and form handlers repeat this pair, so a change must be made in all three.
SendMessage(this.Handle,274,61458,0);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// TitleLabelMouseDown
///
/// </summary>

private void TitleLabel_MouseDown(object sender,MouseEventArgs e)
{
//---
ReleaseCapture();
// Identical to the header-panel handler, so a press on the title label behaves like one on the
// header.
SendMessage(this.Handle,274,61458,0);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// FormMouseDown
///
/// </summary>

private void PeriodEditForm_MouseDown(object sender,MouseEventArgs e)
{
//---
ReleaseCapture();
// Same pair of calls for presses on the form's background outside the child controls.
SendMessage(this.Handle,274,61458,0);
}

//==================================================================================================

/// <summary
/// Times
///
/// </summary>

private void SetEndDate(int p0)
{
//---
DateTime apr =startDatePicker.Value;
//---
if( p0 <12) { endDatePicker.Value =apr.AddMonths(p0) ; }
else if( p0 ==12){ endDatePicker.Value =apr.AddYears(1) ; }
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times1
///
/// </summary>

private void OneMonthButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(1);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times3
///
/// </summary>

private void ThreeMonthsButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(3);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times6
///
/// </summary>

private void SixMonthsButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(6);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times9
///
/// </summary>

private void NineMonthsButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(9);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times12
///
/// </summary>

private void TwelveMonthsButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(12);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times5
///
/// </summary>

private void FiveMonthsButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(5);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// times11
///
/// </summary>

private void ElevenMonthsButton_Click(object sender,EventArgs e)
{
//---
this.SetEndDate(11);
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// up
///
/// </summary>

private void IncreaseButton_Click(object sender,EventArgs e)
{
//---
if( periodCountUpDown.Value <periodCountUpDown.Maximum) { periodCountUpDown.Value +=1 ; }
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// down
///
/// </summary>

private void DecreaseButton_Click(object sender,EventArgs e)
{
//---
if( periodCountUpDown.Value >periodCountUpDown.Minimum) { periodCountUpDown.Value -=1 ; }
}

//--------------------------------------------------------------------------------------------------

/// <summary
/// Load
///
/// </summary>

private void PeriodEditForm_Load(object sender,EventArgs e)
{
//---
periodCountUpDown.Controls[0].Visible =false;
//---
}

//==================================================================================================

/// <summary
/// Dispose
///
/// </summary>

protected override void Dispose(bool disposing)
{
// InitializeComponent always creates components, so here it disposes the tooltip before the base
// form releases its controls and handle.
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
this.components =new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources =new System.ComponentModel.ComponentResourceManager(typeof(frmSubscription));
this.closeButton =new Button();
this.okButton =new Button();
this.startDatePicker =new DateTimePicker();
this.endDatePicker =new DateTimePicker();
this.startDateLabel =new Label();
this.endDateLabel =new Label();
this.cancelButton =new Button();
this.headerPanel =new Panel();
this.titleLabel =new Label();
this.durationGroupBox =new GroupBox();
this.fiveMonthsButton =new Button();
this.sixMonthsButton =new Button();
this.threeMonthsButton =new Button();
this.twelveMonthsButton =new Button();
this.elevenMonthsButton =new Button();
this.nineMonthsButton =new Button();
this.oneMonthButton =new Button();
this.toolTip =new ToolTip(this.components);
this.periodCountLabel =new Label();
this.periodCountUpDown =new NumericUpDown();
this.decreaseButton =new Button();
this.increaseButton =new Button();
this.headerPanel.SuspendLayout();
this.durationGroupBox.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.periodCountUpDown)).BeginInit();
this.SuspendLayout();
//---
this.closeButton.BackColor =Color.FromArgb(9,97,131);
this.closeButton.FlatAppearance.BorderSize =0;
this.closeButton.FlatStyle =FlatStyle.Flat;
this.closeButton.Font =new Font(StringTable.GetString6(),10F,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
this.closeButton.ForeColor =Color.White;
this.closeButton.Location =new Point(93,442);
this.closeButton.Name =StringTable.GetString39();
this.closeButton.Size =new Size(150,60);
this.closeButton.TabIndex =3;
this.closeButton.Text =StringTable.GetString40();
this.closeButton.UseVisualStyleBackColor =false;
this.closeButton.Click +=new EventHandler(this.CloseButton_Click);
//---
this.okButton.BackColor =Color.FromArgb(9,97,131);
this.okButton.FlatAppearance.BorderSize =0;
this.okButton.FlatStyle =FlatStyle.Flat;
this.okButton.Font =new Font(StringTable.GetString6(),10F,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
this.okButton.ForeColor =Color.White;
this.okButton.Location =new Point(249,442);
this.okButton.Name =StringTable.GetString41();
this.okButton.Size =new Size(150,60);
this.okButton.TabIndex =2;
this.okButton.Text =StringTable.GetString42();
this.okButton.UseVisualStyleBackColor =false;
this.okButton.Click +=new EventHandler(this.OkButton_Click);
//---
this.startDatePicker.Format =DateTimePickerFormat.Short;
this.startDatePicker.Location =new Point(206,96);
this.startDatePicker.Margin =new Padding(4,4,4,4);
this.startDatePicker.Name =StringTable.GetString156();
this.startDatePicker.Size =new Size(193,20);
this.startDatePicker.TabIndex =0;
//---
this.endDatePicker.Format =DateTimePickerFormat.Short;
this.endDatePicker.Location =new Point(198,346);
this.endDatePicker.Margin =new Padding(4,4,4,4);
this.endDatePicker.Name =StringTable.GetString155();
this.endDatePicker.Size =new Size(200,20);
this.endDatePicker.TabIndex =1;
//---
this.startDateLabel.AutoSize =true;
this.startDateLabel.Location =new Point(6,102);
this.startDateLabel.Margin =new Padding(4,0,4,0);
this.startDateLabel.Name =StringTable.GetString153();
this.startDateLabel.Size =new Size(81,13);
this.startDateLabel.TabIndex =15;
this.startDateLabel.Text =StringTable.GetString154();
//---
this.endDateLabel.AutoSize =true;
this.endDateLabel.Location =new Point(6,352);
this.endDateLabel.Margin =new Padding(4,0,4,0);
this.endDateLabel.Name =StringTable.GetString151();
this.endDateLabel.Size =new Size(65,13);
this.endDateLabel.TabIndex =15;
this.endDateLabel.Text =StringTable.GetString152();
//---
this.cancelButton.Anchor =AnchorStyles.Top |AnchorStyles.Right;
this.cancelButton.FlatAppearance.BorderSize =0;
this.cancelButton.FlatStyle =FlatStyle.Flat;
this.cancelButton.Font =new Font(StringTable.GetString6(),12F,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
this.cancelButton.ForeColor =Color.White;
this.cancelButton.Location =new Point(370,0);
this.cancelButton.Margin =new Padding(4,4,4,4);
this.cancelButton.Name =StringTable.GetString43();
this.cancelButton.Size =new Size(45,45);
this.cancelButton.TabIndex =4;
this.cancelButton.Text =StringTable.GetString44();
this.cancelButton.UseVisualStyleBackColor =true;
this.cancelButton.Click +=new EventHandler(this.CancelButton_Click);
//---
this.headerPanel.BackColor =Color.FromArgb(9,97,131);
this.headerPanel.Controls.Add(this.cancelButton);
this.headerPanel.Controls.Add(this.titleLabel);
this.headerPanel.Dock =DockStyle.Top;
this.headerPanel.Location =new Point(0,0);
this.headerPanel.Margin =new Padding(4,4,4,4);
this.headerPanel.Name =StringTable.GetString45();
this.headerPanel.Size =new Size(416,90);
this.headerPanel.TabIndex =23;
this.headerPanel.MouseDown +=new MouseEventHandler(this.HeaderPanel_MouseDown);
//---
this.titleLabel.Anchor =AnchorStyles.None;
this.titleLabel.AutoSize =true;
this.titleLabel.Font =new Font(StringTable.GetString6(),16F,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));
this.titleLabel.ForeColor =Color.White;
this.titleLabel.Location =new Point(105,26);
this.titleLabel.Margin =new Padding(4,0,4,0);
this.titleLabel.Name =StringTable.GetString46();
this.titleLabel.Size =new Size(199,37);
this.titleLabel.TabIndex =0;
this.titleLabel.Text =StringTable.GetText853();
this.titleLabel.MouseDown +=new MouseEventHandler(this.TitleLabel_MouseDown);
//---
this.durationGroupBox.Controls.Add(this.fiveMonthsButton);
this.durationGroupBox.Controls.Add(this.sixMonthsButton);
this.durationGroupBox.Controls.Add(this.threeMonthsButton);
this.durationGroupBox.Controls.Add(this.twelveMonthsButton);
this.durationGroupBox.Controls.Add(this.elevenMonthsButton);
this.durationGroupBox.Controls.Add(this.nineMonthsButton);
this.durationGroupBox.Controls.Add(this.oneMonthButton);
this.durationGroupBox.Location =new Point(10,129);
this.durationGroupBox.Margin =new Padding(4,4,4,4);
this.durationGroupBox.Name =StringTable.GetString158();
this.durationGroupBox.Padding =new Padding(4,4,4,4);
this.durationGroupBox.Size =new Size(390,208);
this.durationGroupBox.TabIndex =24;
this.durationGroupBox.TabStop =false;
//---
this.fiveMonthsButton.Location =new Point(9,69);
this.fiveMonthsButton.Margin =new Padding(4,4,4,4);
this.fiveMonthsButton.Name =StringTable.GetString159();
this.fiveMonthsButton.Size =new Size(177,34);
this.fiveMonthsButton.TabIndex =0;
this.fiveMonthsButton.Text =StringTable.GetString160();
this.fiveMonthsButton.UseVisualStyleBackColor =true;
this.fiveMonthsButton.Click +=new EventHandler(this.FiveMonthsButton_Click);
//---
this.sixMonthsButton.Location =new Point(195,69);
this.sixMonthsButton.Margin =new Padding(4,4,4,4);
this.sixMonthsButton.Name =StringTable.GetString161();
this.sixMonthsButton.Size =new Size(177,34);
this.sixMonthsButton.TabIndex =0;
this.sixMonthsButton.Text =StringTable.GetString162();
this.toolTip.SetToolTip(this.sixMonthsButton,StringTable.GetString163());
this.sixMonthsButton.UseVisualStyleBackColor =true;
this.sixMonthsButton.Click +=new EventHandler(this.SixMonthsButton_Click);
//---
this.threeMonthsButton.Location =new Point(195,26);
this.threeMonthsButton.Margin =new Padding(4,4,4,4);
this.threeMonthsButton.Name =StringTable.GetString164();
this.threeMonthsButton.Size =new Size(177,34);
this.threeMonthsButton.TabIndex =0;
this.threeMonthsButton.Text =StringTable.GetString165();
this.toolTip.SetToolTip(this.threeMonthsButton,StringTable.GetString166());
this.threeMonthsButton.UseVisualStyleBackColor =true;
this.threeMonthsButton.Click +=new EventHandler(this.ThreeMonthsButton_Click);
//---
this.twelveMonthsButton.Location =new Point(10,156);
this.twelveMonthsButton.Margin =new Padding(4,4,4,4);
this.twelveMonthsButton.Name =StringTable.GetString167();
this.twelveMonthsButton.Size =new Size(362,34);
this.twelveMonthsButton.TabIndex =0;
this.twelveMonthsButton.Text =StringTable.GetString168();
this.toolTip.SetToolTip(this.twelveMonthsButton,StringTable.GetString177());
this.twelveMonthsButton.UseVisualStyleBackColor =true;
this.twelveMonthsButton.Click +=new EventHandler(this.TwelveMonthsButton_Click);
//---
this.elevenMonthsButton.Location =new Point(195,112);
this.elevenMonthsButton.Margin =new Padding(4,4,4,4);
this.elevenMonthsButton.Name =StringTable.GetString170();
this.elevenMonthsButton.Size =new Size(177,34);
this.elevenMonthsButton.TabIndex =0;
this.elevenMonthsButton.Text =StringTable.GetString171();
this.elevenMonthsButton.UseVisualStyleBackColor =true;
this.elevenMonthsButton.Click +=new EventHandler(this.ElevenMonthsButton_Click);
//---
this.nineMonthsButton.Location =new Point(9,112);
this.nineMonthsButton.Margin =new Padding(4,4,4,4);
this.nineMonthsButton.Name =StringTable.GetString172();
this.nineMonthsButton.Size =new Size(177,34);
this.nineMonthsButton.TabIndex =0;
this.nineMonthsButton.Text =StringTable.GetString173();
this.toolTip.SetToolTip(this.nineMonthsButton,StringTable.GetString174());
this.nineMonthsButton.UseVisualStyleBackColor =true;
this.nineMonthsButton.Click +=new EventHandler(this.NineMonthsButton_Click);
//---
this.oneMonthButton.Location =new Point(9,26);
this.oneMonthButton.Margin =new Padding(4,4,4,4);
this.oneMonthButton.Name =StringTable.GetString175();
this.oneMonthButton.Size =new Size(177,34);
this.oneMonthButton.TabIndex =0;
this.oneMonthButton.Text =StringTable.GetString176();
this.toolTip.SetToolTip(this.oneMonthButton,StringTable.GetString177());
this.oneMonthButton.UseVisualStyleBackColor =true;
this.oneMonthButton.Click +=new EventHandler(this.OneMonthButton_Click);
//---
this.periodCountLabel.AutoSize =true;
this.periodCountLabel.Location =new Point(6,392);
this.periodCountLabel.Margin =new Padding(4,0,4,0);
this.periodCountLabel.Name =StringTable.GetText894();
this.periodCountLabel.Size =new Size(110,13);
this.periodCountLabel.TabIndex =25;
this.periodCountLabel.Text =StringTable.GetText895();
this.toolTip.SetToolTip(this.periodCountLabel,StringTable.GetText896());
//---
this.periodCountUpDown.Location =new Point(198,388);
this.periodCountUpDown.Margin =new Padding(4,4,4,4);
this.periodCountUpDown.Maximum =new decimal(new int[] {1410065407,2,0,0});
this.periodCountUpDown.Name =StringTable.GetText897();
this.periodCountUpDown.Size =new Size(112,20);
this.periodCountUpDown.TabIndex =26;
//---
this.decreaseButton.BackgroundImage =Properties.Resources.minus35;
this.decreaseButton.BackgroundImageLayout =ImageLayout.Stretch;
this.decreaseButton.Location =new Point(364,386);
this.decreaseButton.Margin =new Padding(4,4,4,4);
this.decreaseButton.Name =StringTable.GetText898();
this.decreaseButton.Size =new Size(36,36);
this.decreaseButton.TabIndex =34;
this.decreaseButton.UseVisualStyleBackColor =true;
this.decreaseButton.Click +=new EventHandler(this.DecreaseButton_Click);
//---
this.increaseButton.BackgroundImage =Properties.Resources.plus35;
this.increaseButton.BackgroundImageLayout =ImageLayout.Stretch;
this.increaseButton.Location =new Point(320,386);
this.increaseButton.Margin =new Padding(4,4,4,4);
this.increaseButton.Name =StringTable.GetText899();
this.increaseButton.Size =new Size(36,36);
this.increaseButton.TabIndex =33;
this.increaseButton.UseVisualStyleBackColor =true;
this.increaseButton.Click +=new EventHandler(this.IncreaseButton_Click);
//---
this.AutoScaleDimensions =new SizeF(144F,144F);
this.AutoScaleMode =AutoScaleMode.Dpi;
this.ClientSize =new Size(416,519);
this.ControlBox =false;
this.Controls.Add(this.decreaseButton);
this.Controls.Add(this.increaseButton);
this.Controls.Add(this.periodCountUpDown);
this.Controls.Add(this.periodCountLabel);
this.Controls.Add(this.durationGroupBox);
this.Controls.Add(this.headerPanel);
this.Controls.Add(this.endDateLabel);
this.Controls.Add(this.startDateLabel);
this.Controls.Add(this.endDatePicker);
this.Controls.Add(this.startDatePicker);
this.Controls.Add(this.closeButton);
this.Controls.Add(this.okButton);
this.FormBorderStyle =FormBorderStyle.FixedSingle;
this.Icon =((Icon)(resources.GetObject(StringTable.GetString16())));
this.Margin =new Padding(4,4,4,4);
this.Name =StringTable.GetText900();
this.StartPosition =FormStartPosition.CenterParent;
this.Text =StringTable.GetText853();
this.Load +=new EventHandler(this.PeriodEditForm_Load);
this.MouseDown +=new MouseEventHandler(this.PeriodEditForm_MouseDown);
this.headerPanel.ResumeLayout(false);
this.headerPanel.PerformLayout();
this.durationGroupBox.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.periodCountUpDown)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}
}
//====================================================================================================
}
