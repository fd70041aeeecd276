/*
 * Collects up to four filter choices (a course, a rank, a subscription state and an insurance
 * state) in a borderless modal dialog and returns them as a list of Filter objects. The
 * constructor removes the window chrome and sizes the form to end just below Apply. It then fills
 * the four combo boxes: courses and ranks come from BU_Course and BU_Rank tables, and the two
 * status lists are fixed text. Finally it preselects the entries that match the filters passed in.
 * Apply turns each non-empty combo into one Filter, replaces Filters with the new list and closes,
 * while Cancel and X close after setting NeedUpdate to false. Filters and NeedUpdate are the two
 * results left on the form once it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Filter = GarroFen.Resources.Classes.Filter;

namespace GarroFen;

/// <summary>
/// The dialog's outcome lives only in the two fields below and in the selected indexes of the four
/// combo boxes; none of the handlers shown write anything back to the business objects.
/// </summary>
internal class frmFilterComposer : Form
{
    private Label lblTitleBar;
    private Button btnCancel;
    private Button btnApply;
    private Button btnClose;
    private Panel panelTitleBar;
    private Button bntClearCompoFilterAssu;
    private Button bntClearCompoFilterAbo;
    private Button bntClearCompoFilterRank;
    private Button bntClearCompoFilterCourse;
    private Label lblAssuFilterCompo;
    private Label lblAboFilterCompo;
    private Label lblRankFilterCompo;
    private Label lblCourseFilterCompo;
    /// <summary>
    /// All four combos are DropDownList and owner-drawn once filled, so only listed entries can be
    /// picked, and SelectedIndex -1 means no filter for that element.
    /// </summary>
    private ComboBox cbAssuFiltreCompo;
    private ComboBox cbAboFiltreCompo;
    private ComboBox cbRankFiltresCompo;
    private ComboBox cbCourseFiltreCompo;

    /// <summary>
    /// Holds the filters passed in for preselection, and after a successful Apply the new list
    /// built from the combos. It stays null when none were given and the dialog is then dismissed.
    /// </summary>
    private List<Filter> m_Filters = null;

    /// <summary>
    /// Starts true, and only the Cancel and X handlers set it false, so after closing it separates
    /// a dismissal from an Apply.
    /// </summary>
    private bool m_needUpdate = true;

    private IContainer components = null;

    /// <summary>
    /// Order matters here: the form is resized before the title is centred on the panel, and
    /// m_Filters is set before the init methods because each one reads it to restore its selection.
    /// Any exception in these steps is shown in a message box, and the form is still returned with
    /// whatever combos were filled so far.
    /// </summary>
    internal frmFilterComposer(List<Filter> aFilters = null)
    {
        InitializeComponent();
        try
        {
            deleteBordersForm();
            setFrmSize();
            // Centres the title horizontally in the panel; for example, a 337-pixel panel and a
            // 155-pixel label give Left = (337 - 155) / 2 = 91.
            lblTitleBar.Left = (panelTitleBar.Width - lblTitleBar.Width) / 2;

            // A null argument leaves m_Filters null, which every init method treats as nothing to
            // restore.
            if (aFilters != null) m_Filters = aFilters;

            initCourses();
            initRanks();
            initCbAboFilterCompo();
            initCbAssuFilterCompo();
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message,
                Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Holds the list passed in until Apply swaps in a freshly built one; this form never adds to
    /// or removes from the list it was given.
    /// </summary>
    internal List<Filter> Filters
    {
        get => m_Filters;
        set => m_Filters = value;
    }

    /// <summary>
    /// True unless the dialog was dismissed with Cancel or X.
    /// </summary>
    public bool NeedUpdate
    {
        get => m_needUpdate;
        set => m_needUpdate = value;
    }

    /// <summary>
    /// With an empty caption and no control box, Windows Forms draws no title bar, so panelTitleBar
    /// stands in for one. MaximizedBounds limits a maximised window to the working area of the
    /// screen the form is on.
    /// </summary>
    private void deleteBordersForm()
    {
        Text = "";
        ControlBox = false;
        MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
    }

    /// <summary>
    /// The height is the distance from the window top to the client area top, plus Apply's bottom
    /// edge, plus 10; the width is Apply's right edge plus 12. With Apply at (226, 251) and sized
    /// 100x40, this gives Width = 338 and Height = that top offset + 301.
    /// </summary>
    private void setFrmSize()
    {
        Height = RectangleToScreen(ClientRectangle).Top - Top + (btnApply.Location.Y + btnApply.Height + 10);
        Width = btnApply.Location.X + btnApply.Width + 12;
    }

    private void frmClose()
    {
        Close();
    }

    /// <summary>
    /// Cancel and X both mark the dialog as dismissed before closing; Filters keeps whatever it
    /// held on entry.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        m_needUpdate = false;
        frmClose();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        m_needUpdate = false;
        frmClose();
    }

    /// <summary>
    /// A press on the title panel or on the form background releases the mouse capture, then sends
    /// the same message to the form's own handle. Both handlers are identical so the two areas
    /// behave alike.
    /// </summary>
    private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
    {
        ReleaseCapture();
        SendMessage(Handle, 0x112, 0xF012, 0);
    }

    private void frmFilterComposer_MouseDown(object sender, MouseEventArgs e)
    {
        ReleaseCapture();
        SendMessage(Handle, 0x112, 0xF012, 0);
    }

    /// <summary>
    /// Win32 imports used only by the two mouse-down handlers above.
    /// </summary>
    [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
    private static extern void ReleaseCapture();

    [DllImport("user32.DLL", EntryPoint = "SendMessage")]
    private static extern void SendMessage(nint hWnd, int wMsg, int wParam, int lParam);

    /// <summary>
    /// Loads all courses into the course combo, binding the display and value columns named by
    /// BU_Course. If select_all fails, the combo is disabled, stays empty, and Apply skips it. The
    /// fill runs inline, or is queued through BeginInvoke when InvokeRequired is true; both
    /// branches are identical and end with no selection.
    /// </summary>
    private void initCourses()
    {
        DataTable dt;
        var m_Course = new BU_Course();

        if (cbCourseFiltreCompo.InvokeRequired)
        {
            cbCourseFiltreCompo.BeginInvoke(new MethodInvoker(() =>
            {
                if (m_Course.select_all(out dt))
                {
                    cbCourseFiltreCompo.DisplayMember = m_Course.DisplayFieldName();
                    cbCourseFiltreCompo.ValueMember = m_Course.ValueFieldName();
                    cbCourseFiltreCompo.DataSource = dt;
                    cbCourseFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                    // Owner drawing is switched on together with its handler, so each row is
                    // painted from the display column of its DataRowView.
                    cbCourseFiltreCompo.DrawItem += cbCourse_DrawItem;
                    cbCourseFiltreCompo.SelectedIndex = -1;
                }
                else
                {
                    cbCourseFiltreCompo.Enabled = false;
                }
            }));
        }
        else
        {
            if (m_Course.select_all(out dt))
            {
                cbCourseFiltreCompo.DisplayMember = m_Course.DisplayFieldName();
                cbCourseFiltreCompo.ValueMember = m_Course.ValueFieldName();
                cbCourseFiltreCompo.DataSource = dt;
                cbCourseFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                cbCourseFiltreCompo.DrawItem += cbCourse_DrawItem;
                cbCourseFiltreCompo.SelectedIndex = -1;
            }
            else
            {
                cbCourseFiltreCompo.Enabled = false;
            }
        }
        
        // Restores the previous course choice by comparing each row's value column, as text, with
        // the filter's AId, so the two strings must match exactly, including Guid format and case.
        // Only the first Course filter that matches sets the selection: the inner break stops the
        // row scan, and the find check stops the filter loop. With no match the combo stays at -1.
        if (m_Filters != null)
        {
            var find = false;
            foreach (var mF in m_Filters)
                if (mF.FilterElement == FilterElement.Course)
                {
                    var index = 0;
                    foreach (DataRowView row in cbCourseFiltreCompo.Items)
                    {
                        if (row.Row[m_Course.ValueFieldName()].ToString() == mF.AId.ToString())
                        {
                            cbCourseFiltreCompo.SelectedIndex = index;
                            find = true;
                            break;
                        }

                        index++;
                    }

                    if (find) break;
                }
        }
    }

    /// <summary>
    /// Same steps as initCourses, applied to ranks with BU_Rank's columns and FilterElement.Rank.
    /// </summary>
    private void initRanks()
    {
        DataTable dt;
        var m_Rank = new BU_Rank();

        if (cbRankFiltresCompo.InvokeRequired)
        {
            cbRankFiltresCompo.BeginInvoke(new MethodInvoker(() =>
            {
                if (m_Rank.select_all(out dt))
                {
                    cbRankFiltresCompo.DisplayMember = m_Rank.DisplayFieldName();
                    cbRankFiltresCompo.ValueMember = m_Rank.ValueFieldName();
                    cbRankFiltresCompo.DataSource = dt;
                    cbRankFiltresCompo.DrawMode = DrawMode.OwnerDrawFixed;
                    cbRankFiltresCompo.DrawItem += cbRank_DrawItem;
                    cbRankFiltresCompo.SelectedIndex = -1;
                }
                else
                {
                    cbRankFiltresCompo.Enabled = false;
                }
            }));
        }
        else
        {
            if (m_Rank.select_all(out dt))
            {
                cbRankFiltresCompo.DisplayMember = m_Rank.DisplayFieldName();
                cbRankFiltresCompo.ValueMember = m_Rank.ValueFieldName();
                cbRankFiltresCompo.DataSource = dt;
                cbRankFiltresCompo.DrawMode = DrawMode.OwnerDrawFixed;
                cbRankFiltresCompo.DrawItem += cbRank_DrawItem;
                cbRankFiltresCompo.SelectedIndex = -1;
            }
            else
            {
                cbRankFiltresCompo.Enabled = false;
            }
        }
        
        if (m_Filters != null)
        {
            var find = false;
            foreach (var mF in m_Filters)
                if (mF.FilterElement == FilterElement.Rank)
                {
                    var index = 0;
                    foreach (DataRowView row in cbRankFiltresCompo.Items)
                    {
                        if (row.Row[m_Rank.ValueFieldName()].ToString() == mF.AId.ToString())
                        {
                            cbRankFiltresCompo.SelectedIndex = index;
                            find = true;
                            break;
                        }

                        index++;
                    }

                    if (find) break;
                }
        }
    }

    /// <summary>
    /// Fills the subscription combo with four fixed entries whose positions 0 to 3 are the indexes
    /// btnApply_Click maps back to filter types, so the order of these Add calls must follow that
    /// switch. The third label shows the recent-expiry span taken from the ExpLessXm setting.
    /// </summary>
    private void initCbAboFilterCompo()
    {
        if (cbAboFiltreCompo.InvokeRequired)
        {
            cbAboFiltreCompo.BeginInvoke(new MethodInvoker(() =>
            {
                cbAboFiltreCompo.Items.Add("Valides");
                cbAboFiltreCompo.Items.Add("Expirants (J-7)");
                cbAboFiltreCompo.Items.Add("Expirés récemment (M+" +
                                           AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) +
                                           ")");
                cbAboFiltreCompo.Items.Add("Expirés");
                cbAboFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                cbAboFiltreCompo.DrawItem += cbAboFiltreCompo_DrawItem;
                cbAboFiltreCompo.SelectedIndex = -1;
            }));
        }
        else
        {
            cbAboFiltreCompo.Items.Add("Valides");
            cbAboFiltreCompo.Items.Add("Expirants (J-7)");
            cbAboFiltreCompo.Items.Add("Expirés récemment (M+" + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) +
                                       ")");
            cbAboFiltreCompo.Items.Add("Expirés");
            cbAboFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
            cbAboFiltreCompo.DrawItem += cbAboFiltreCompo_DrawItem;
            cbAboFiltreCompo.SelectedIndex = -1;
        }

        // Only the first Subscription filter counts: every case sets find, so the loop ends after
        // it. ExpLess1m, ExpLess2m and ExpLess3m all select the single recent entry, and any other
        // type leaves nothing selected.
        if (m_Filters != null)
        {
            var find = false;
            foreach (var mF in m_Filters)
                if (mF.FilterElement == FilterElement.Subscription)
                {
                    switch (mF.FilterType)
                    {
                        case FilterType.Valid:
                            cbAboFiltreCompo.SelectedIndex = 0;
                            find = true;
                            break;
                        case FilterType.ExpIn7d:
                            cbAboFiltreCompo.SelectedIndex = 1;
                            find = true;
                            break;
                        case FilterType.ExpLess1m:
                        case FilterType.ExpLess2m:
                        case FilterType.ExpLess3m:
                            cbAboFiltreCompo.SelectedIndex = 2;
                            find = true;
                            break;
                        case FilterType.Exp:
                            cbAboFiltreCompo.SelectedIndex = 3;
                            find = true;
                            break;
                        default:
                            cbAboFiltreCompo.SelectedIndex = -1;
                            find = true;
                            break;
                    }

                    if (find) break;
                }
        }
    }

    /// <summary>
    /// Same list, labels and mapping as initCbAboFilterCompo, applied to the insurance combo and
    /// FilterElement.Insurance.
    /// </summary>
    private void initCbAssuFilterCompo()
    {
        if (cbAssuFiltreCompo.InvokeRequired)
        {
            cbAssuFiltreCompo.BeginInvoke(new MethodInvoker(() =>
            {
                cbAssuFiltreCompo.Items.Add("Valides");
                cbAssuFiltreCompo.Items.Add("Expirants (J-7)");
                cbAssuFiltreCompo.Items.Add("Expirés récemment (M+" +
                                            AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + ")");
                cbAssuFiltreCompo.Items.Add("Expirés");
                cbAssuFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                cbAssuFiltreCompo.DrawItem += cbAssuFiltreCompo_DrawItem;
                cbAssuFiltreCompo.SelectedIndex = -1;
            }));
        }
        else
        {
            cbAssuFiltreCompo.Items.Add("Valides");
            cbAssuFiltreCompo.Items.Add("Expirants (J-7)");
            cbAssuFiltreCompo.Items.Add("Expirés récemment (M+" + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) +
                                        ")");
            cbAssuFiltreCompo.Items.Add("Expirés");
            cbAssuFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
            cbAssuFiltreCompo.DrawItem += cbAssuFiltreCompo_DrawItem;
            cbAssuFiltreCompo.SelectedIndex = -1;
        }

        if (m_Filters != null)
        {
            var find = false;
            foreach (var mF in m_Filters)
                if (mF.FilterElement == FilterElement.Insurance)
                {
                    switch (mF.FilterType)
                    {
                        case FilterType.Valid:
                            cbAssuFiltreCompo.SelectedIndex = 0;
                            find = true;
                            break;
                        case FilterType.ExpIn7d:
                            cbAssuFiltreCompo.SelectedIndex = 1;
                            find = true;
                            break;
                        case FilterType.ExpLess1m:
                        case FilterType.ExpLess2m:
                        case FilterType.ExpLess3m:
                            cbAssuFiltreCompo.SelectedIndex = 2;
                            find = true;
                            break;
                        case FilterType.Exp:
                            cbAssuFiltreCompo.SelectedIndex = 3;
                            find = true;
                            break;
                        default:
                            cbAssuFiltreCompo.SelectedIndex = -1;
                            find = true;
                            break;
                    }

                    if (find) break;
                }
        }
    }

    /// <summary>
    /// Paints a course row from the display column of its DataRowView. Index -1, the edit area with
    /// no selection, is left blank. The text uses e.ForeColor, so a highlighted row gets the system
    /// highlight text colour.
    /// </summary>
    private void cbCourse_DrawItem(object sender, DrawItemEventArgs e)
    {
        if (e.Index > -1)
        {
            var m_Course = new BU_Course();
            e.DrawBackground();
            var itemView = cbCourseFiltreCompo.Items[e.Index] as DataRowView;
            var text = itemView[m_Course.DisplayFieldName()].ToString();
            using var textBrush = new SolidBrush(e.ForeColor);
            e.Graphics.DrawString(text, e.Font, textBrush, e.Bounds);
        }
    }

    /// <summary>
    /// Rank counterpart of cbCourse_DrawItem, reading BU_Rank's display column.
    /// </summary>
    private void cbRank_DrawItem(object sender, DrawItemEventArgs e)
    {
        if (e.Index > -1)
        {
            var m_Rank = new BU_Rank();
            e.DrawBackground();
            var itemView = cbRankFiltresCompo.Items[e.Index] as DataRowView;
            var text = itemView[m_Rank.DisplayFieldName()].ToString();
            using var textBrush = new SolidBrush(e.ForeColor);
            e.Graphics.DrawString(text, e.Font, textBrush, e.Bounds);
        }
    }

    /// <summary>
    /// Draws the fixed string entries in black whatever the highlight state, then the focus
    /// rectangle. Nothing is drawn for index -1, so a cleared combo shows empty.
    /// </summary>
    private void cbAboFiltreCompo_DrawItem(object sender, DrawItemEventArgs e)
    {
        if (e.Index > -1)
        {
            var itemIndex = e.Index >= 0 ? e.Index : 0;
            Brush brush = Brushes.Black;
            e.DrawBackground();
            e.Graphics.DrawString(cbAboFiltreCompo.Items[itemIndex].ToString(), e.Font, brush, e.Bounds,
                StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }
    }

    /// <summary>
    /// Insurance counterpart of cbAboFiltreCompo_DrawItem.
    /// </summary>
    private void cbAssuFiltreCompo_DrawItem(object sender, DrawItemEventArgs e)
    {
        if (e.Index > -1)
        {
            var itemIndex = e.Index >= 0 ? e.Index : 0;
            Brush brush = Brushes.Black;
            e.DrawBackground();
            e.Graphics.DrawString(cbAssuFiltreCompo.Items[itemIndex].ToString(), e.Font, brush, e.Bounds,
                StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }
    }

    /// <summary>
    /// Builds one Filter per combo that has a selection, in the order course, rank, subscription,
    /// insurance, and only then replaces m_Filters. A failure part-way therefore leaves the
    /// previous filters in place and the dialog open behind an error message.
    /// </summary>
    private void btnApply_Click(object sender, EventArgs e)
    {
        try
        {
            var listF = new List<Filter>();
            if (cbCourseFiltreCompo.SelectedIndex != -1)
            {
                var mCou = new BU_Course();
                var selectedRowView = cbCourseFiltreCompo.SelectedItem as DataRowView;
                // The value column is parsed as a Guid and written back with Guid.ToString, so AId
                // always has the lowercase hyphenated form; a value that is not a Guid throws and
                // reaches the catch below.
                var id = new Guid(selectedRowView.Row[mCou.ValueFieldName()].ToString());
                var f = new Filter();
                f.FilterElement = FilterElement.Course;
                // Course and rank filters carry their identity in AId with FilterType.Null, and
                // Divers keeps the text shown in the combo.
                f.FilterType = FilterType.Null;
                f.AId = id.ToString();
                f.Divers = cbCourseFiltreCompo.Text;
                listF.Add(f);
            }

            if (cbRankFiltresCompo.SelectedIndex != -1)
            {
                var mRank = new BU_Rank();
                var selectedRowView = cbRankFiltresCompo.SelectedItem as DataRowView;
                var id = new Guid(selectedRowView.Row[mRank.ValueFieldName()].ToString());
                var f = new Filter();
                f.FilterElement = FilterElement.Rank;
                f.FilterType = FilterType.Null;
                f.AId = id.ToString();
                f.Divers = cbRankFiltresCompo.Text;
                listF.Add(f);
            }

            if (cbAboFiltreCompo.SelectedIndex != -1)
            {
                var f = new Filter();
                f.FilterElement = FilterElement.Subscription;
                // Maps the list position back to a type: 0 is Valid, 1 is ExpIn7d, 2 is one of the
                // ExpLess types, and 3 is Exp.
                switch (cbAboFiltreCompo.SelectedIndex)
                {
                    case 0:
                        f.FilterType = FilterType.Valid;
                        break;
                    case 1:
                        f.FilterType = FilterType.ExpIn7d;
                        break;
                    case 2:
                        // The recent entry resolves through the current ExpLessXm setting, and any
                        // value outside 1 to 3 falls back to ExpLess1m: a value of 2 gives
                        // ExpLess2m, while 0 or 5 give ExpLess1m. Because reloading maps all three
                        // ExpLess types to index 2, a reloaded ExpLess3m is saved under whatever
                        // setting is in force at Apply time.
                        switch (AppResources.SettingsMgr.ExpLessXm)
                        {
                            case 1:
                                f.FilterType = FilterType.ExpLess1m;
                                break;
                            case 2:
                                f.FilterType = FilterType.ExpLess2m;
                                break;
                            case 3:
                                f.FilterType = FilterType.ExpLess3m;
                                break;
                            default:
                                f.FilterType = FilterType.ExpLess1m;
                                break;
                        }

                        break;
                    case 3:
                        f.FilterType = FilterType.Exp;
                        break;
                }

                listF.Add(f);
            }

            if (cbAssuFiltreCompo.SelectedIndex != -1)
            {
                var f = new Filter();
                f.FilterElement = FilterElement.Insurance;
                // Same mapping as the subscription block, for the insurance combo.
                switch (cbAssuFiltreCompo.SelectedIndex)
                {
                    case 0:
                        f.FilterType = FilterType.Valid;
                        break;
                    case 1:
                        f.FilterType = FilterType.ExpIn7d;
                        break;
                    case 2:
                        switch (AppResources.SettingsMgr.ExpLessXm)
                        {
                            case 1:
                                f.FilterType = FilterType.ExpLess1m;
                                break;
                            case 2:
                                f.FilterType = FilterType.ExpLess2m;
                                break;
                            case 3:
                                f.FilterType = FilterType.ExpLess3m;
                                break;
                            default:
                                f.FilterType = FilterType.ExpLess1m;
                                break;
                        }

                        break;
                    case 3:
                        f.FilterType = FilterType.Exp;
                        break;
                }

                listF.Add(f);
            }

            // With nothing selected the dialog stays open and m_Filters is untouched, so a state
            // with every combo cleared cannot be confirmed through Apply.
            if (listF.Count > 0)
            {
                m_Filters = listF;
                frmClose();
            }
            else
            {
                MessageBox.Show("Auncun filtre n'est sélectionné.", Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message,
                Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Each clear button sets its combo to -1, which blanks the owner-drawn box and makes
    /// btnApply_Click leave that element out. On the data-bound course and rank combos a single
    /// -1 can leave the first row selected, so it is set twice there.
    /// </summary>
    private void bntClearCompoFilterCourse_Click(object sender, EventArgs e)
    {
        cbCourseFiltreCompo.SelectedIndex = -1;
        cbCourseFiltreCompo.SelectedIndex = -1;
    }

    private void bntClearCompoFilterRank_Click(object sender, EventArgs e)
    {
        cbRankFiltresCompo.SelectedIndex = -1;
        cbRankFiltresCompo.SelectedIndex = -1;
    }

    private void bntClearCompoFilterAbo_Click(object sender, EventArgs e)
    {
        cbAboFiltreCompo.SelectedIndex = -1;
    }

    private void bntClearCompoFilterAssu_Click(object sender, EventArgs e)
    {
        cbAssuFiltreCompo.SelectedIndex = -1;
    }

    /// <summary>
    /// Disposes the component container, which InitializeComponent leaves null in this form, before
    /// disposing the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the form uses a fixed single border and DPI scaling and is centred on its
    /// parent. Cancel carries DialogResult.Cancel, while Apply sets no dialog result and closes
    /// through its handler.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(frmFilterComposer));
        lblTitleBar = new Label();
        btnCancel = new Button();
        btnApply = new Button();
        btnClose = new Button();
        panelTitleBar = new Panel();
        bntClearCompoFilterAssu = new Button();
        bntClearCompoFilterAbo = new Button();
        bntClearCompoFilterRank = new Button();
        bntClearCompoFilterCourse = new Button();
        lblAssuFilterCompo = new Label();
        lblAboFilterCompo = new Label();
        lblRankFilterCompo = new Label();
        lblCourseFilterCompo = new Label();
        cbAssuFiltreCompo = new ComboBox();
        cbAboFiltreCompo = new ComboBox();
        cbRankFiltresCompo = new ComboBox();
        cbCourseFiltreCompo = new ComboBox();
        panelTitleBar.SuspendLayout();
        SuspendLayout();

        // lblTitleBar
        lblTitleBar.Anchor = AnchorStyles.None;
        lblTitleBar.AutoSize = true;
        lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblTitleBar.ForeColor = Color.White;
        lblTitleBar.Location = new Point(104, 18);
        lblTitleBar.Name = "lblTitleBar";
        lblTitleBar.Size = new Size(155, 26);
        lblTitleBar.TabIndex = 0;
        lblTitleBar.Text = "Filtre composé";

        // btnCancel
        btnCancel.BackColor = Color.FromArgb(9, 97, 131);
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.FlatAppearance.BorderSize = 0;
        btnCancel.FlatStyle = FlatStyle.Flat;
        btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnCancel.ForeColor = Color.White;
        btnCancel.Location = new Point(122, 251);
        btnCancel.Margin = new Padding(2);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(100, 40);
        btnCancel.TabIndex = 49;
        btnCancel.Text = "Annuler";
        btnCancel.UseVisualStyleBackColor = false;
        btnCancel.Click += btnCancel_Click;

        // btnApply
        btnApply.BackColor = Color.FromArgb(9, 97, 131);
        btnApply.FlatAppearance.BorderSize = 0;
        btnApply.FlatStyle = FlatStyle.Flat;
        btnApply.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnApply.ForeColor = Color.White;
        btnApply.Location = new Point(226, 251);
        btnApply.Margin = new Padding(2);
        btnApply.Name = "btnApply";
        btnApply.Size = new Size(100, 40);
        btnApply.TabIndex = 48;
        btnApply.Text = "Appliquer";
        btnApply.UseVisualStyleBackColor = false;
        btnApply.Click += btnApply_Click;

        // btnClose
        btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnClose.FlatAppearance.BorderSize = 0;
        btnClose.FlatStyle = FlatStyle.Flat;
        btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        btnClose.ForeColor = Color.White;
        btnClose.Location = new Point(307, 0);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(30, 30);
        btnClose.TabIndex = 3;
        btnClose.Text = "X";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += btnClose_Click;

        // panelTitleBar
        panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
        panelTitleBar.Controls.Add(btnClose);
        panelTitleBar.Controls.Add(lblTitleBar);
        panelTitleBar.Dock = DockStyle.Top;
        panelTitleBar.Location = new Point(0, 0);
        panelTitleBar.Name = "panelTitleBar";
        panelTitleBar.Size = new Size(337, 60);
        panelTitleBar.TabIndex = 50;
        panelTitleBar.MouseDown += panelTitleBar_MouseDown;

        // bntClearCompoFilterAssu
        bntClearCompoFilterAssu.BackColor = Color.FromArgb(9, 97, 131);
        bntClearCompoFilterAssu.BackgroundImage = Properties.Resources.eraser_white24x24;
        bntClearCompoFilterAssu.BackgroundImageLayout = ImageLayout.Center;
        bntClearCompoFilterAssu.FlatAppearance.BorderSize = 0;
        bntClearCompoFilterAssu.FlatStyle = FlatStyle.Flat;
        bntClearCompoFilterAssu.ForeColor = Color.White;
        bntClearCompoFilterAssu.Location = new Point(286, 200);
        bntClearCompoFilterAssu.Name = "bntClearCompoFilterAssu";
        bntClearCompoFilterAssu.Size = new Size(40, 28);
        bntClearCompoFilterAssu.TabIndex = 60;
        bntClearCompoFilterAssu.UseVisualStyleBackColor = false;
        bntClearCompoFilterAssu.Click += bntClearCompoFilterAssu_Click;

        // bntClearCompoFilterAbo
        bntClearCompoFilterAbo.BackColor = Color.FromArgb(9, 97, 131);
        bntClearCompoFilterAbo.BackgroundImage = Properties.Resources.eraser_white24x24;
        bntClearCompoFilterAbo.BackgroundImageLayout = ImageLayout.Center;
        bntClearCompoFilterAbo.FlatAppearance.BorderSize = 0;
        bntClearCompoFilterAbo.FlatStyle = FlatStyle.Flat;
        bntClearCompoFilterAbo.ForeColor = Color.White;
        bntClearCompoFilterAbo.Location = new Point(286, 156);
        bntClearCompoFilterAbo.Name = "bntClearCompoFilterAbo";
        bntClearCompoFilterAbo.Size = new Size(40, 28);
        bntClearCompoFilterAbo.TabIndex = 61;
        bntClearCompoFilterAbo.UseVisualStyleBackColor = false;
        bntClearCompoFilterAbo.Click += bntClearCompoFilterAbo_Click;

        // bntClearCompoFilterRank
        bntClearCompoFilterRank.BackColor = Color.FromArgb(9, 97, 131);
        bntClearCompoFilterRank.BackgroundImage = Properties.Resources.eraser_white24x24;
        bntClearCompoFilterRank.BackgroundImageLayout = ImageLayout.Center;
        bntClearCompoFilterRank.FlatAppearance.BorderSize = 0;
        bntClearCompoFilterRank.FlatStyle = FlatStyle.Flat;
        bntClearCompoFilterRank.ForeColor = Color.White;
        bntClearCompoFilterRank.Location = new Point(286, 116);
        bntClearCompoFilterRank.Name = "bntClearCompoFilterRank";
        bntClearCompoFilterRank.Size = new Size(40, 28);
        bntClearCompoFilterRank.TabIndex = 62;
        bntClearCompoFilterRank.UseVisualStyleBackColor = false;
        bntClearCompoFilterRank.Click += bntClearCompoFilterRank_Click;

        // bntClearCompoFilterCourse
        bntClearCompoFilterCourse.BackColor = Color.FromArgb(9, 97, 131);
        bntClearCompoFilterCourse.BackgroundImage = Properties.Resources.eraser_white24x24;
        bntClearCompoFilterCourse.BackgroundImageLayout = ImageLayout.Center;
        bntClearCompoFilterCourse.FlatAppearance.BorderSize = 0;
        bntClearCompoFilterCourse.FlatStyle = FlatStyle.Flat;
        bntClearCompoFilterCourse.ForeColor = Color.White;
        bntClearCompoFilterCourse.Location = new Point(286, 77);
        bntClearCompoFilterCourse.Name = "bntClearCompoFilterCourse";
        bntClearCompoFilterCourse.Size = new Size(40, 28);
        bntClearCompoFilterCourse.TabIndex = 63;
        bntClearCompoFilterCourse.UseVisualStyleBackColor = false;
        bntClearCompoFilterCourse.Click += bntClearCompoFilterCourse_Click;

        // lblAssuFilterCompo
        lblAssuFilterCompo.AutoSize = true;
        lblAssuFilterCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAssuFilterCompo.ForeColor = Color.Black;
        lblAssuFilterCompo.Location = new Point(13, 203);
        lblAssuFilterCompo.Name = "lblAssuFilterCompo";
        lblAssuFilterCompo.Size = new Size(53, 20);
        lblAssuFilterCompo.TabIndex = 56;
        lblAssuFilterCompo.Text = "Assu :";

        // lblAboFilterCompo
        lblAboFilterCompo.AutoSize = true;
        lblAboFilterCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblAboFilterCompo.ForeColor = Color.Black;
        lblAboFilterCompo.Location = new Point(13, 159);
        lblAboFilterCompo.Name = "lblAboFilterCompo";
        lblAboFilterCompo.Size = new Size(46, 20);
        lblAboFilterCompo.TabIndex = 57;
        lblAboFilterCompo.Text = "Abo :";

        // lblRankFilterCompo
        lblRankFilterCompo.AutoSize = true;
        lblRankFilterCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblRankFilterCompo.ForeColor = Color.Black;
        lblRankFilterCompo.Location = new Point(13, 119);
        lblRankFilterCompo.Name = "lblRankFilterCompo";
        lblRankFilterCompo.Size = new Size(62, 20);
        lblRankFilterCompo.TabIndex = 58;
        lblRankFilterCompo.Text = "Grade :";

        // lblCourseFilterCompo
        lblCourseFilterCompo.AutoSize = true;
        lblCourseFilterCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblCourseFilterCompo.ForeColor = Color.Black;
        lblCourseFilterCompo.Location = new Point(13, 80);
        lblCourseFilterCompo.Name = "lblCourseFilterCompo";
        lblCourseFilterCompo.Size = new Size(59, 20);
        lblCourseFilterCompo.TabIndex = 59;
        lblCourseFilterCompo.Text = "Cours :";

        // cbAssuFiltreCompo
        cbAssuFiltreCompo.DropDownStyle = ComboBoxStyle.DropDownList;
        cbAssuFiltreCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        cbAssuFiltreCompo.FormattingEnabled = true;
        cbAssuFiltreCompo.Location = new Point(77, 200);
        cbAssuFiltreCompo.Margin = new Padding(2);
        cbAssuFiltreCompo.Name = "cbAssuFiltreCompo";
        cbAssuFiltreCompo.Size = new Size(204, 28);
        cbAssuFiltreCompo.TabIndex = 52;

        // cbAboFiltreCompo
        cbAboFiltreCompo.BackColor = SystemColors.Window;
        cbAboFiltreCompo.DropDownStyle = ComboBoxStyle.DropDownList;
        cbAboFiltreCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        cbAboFiltreCompo.ForeColor = SystemColors.WindowText;
        cbAboFiltreCompo.FormattingEnabled = true;
        cbAboFiltreCompo.Location = new Point(77, 156);
        cbAboFiltreCompo.Margin = new Padding(2);
        cbAboFiltreCompo.Name = "cbAboFiltreCompo";
        cbAboFiltreCompo.Size = new Size(204, 28);
        cbAboFiltreCompo.TabIndex = 53;

        // cbRankFiltresCompo
        cbRankFiltresCompo.DropDownStyle = ComboBoxStyle.DropDownList;
        cbRankFiltresCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        cbRankFiltresCompo.FormattingEnabled = true;
        cbRankFiltresCompo.Location = new Point(77, 116);
        cbRankFiltresCompo.Margin = new Padding(2);
        cbRankFiltresCompo.Name = "cbRankFiltresCompo";
        cbRankFiltresCompo.Size = new Size(204, 28);
        cbRankFiltresCompo.TabIndex = 54;

        // cbCourseFiltreCompo
        cbCourseFiltreCompo.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCourseFiltreCompo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
        cbCourseFiltreCompo.FormattingEnabled = true;
        cbCourseFiltreCompo.Location = new Point(77, 77);
        cbCourseFiltreCompo.Margin = new Padding(2);
        cbCourseFiltreCompo.Name = "cbCourseFiltreCompo";
        cbCourseFiltreCompo.Size = new Size(204, 28);
        cbCourseFiltreCompo.TabIndex = 55;

        // frmFilterComposer
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(337, 296);
        ControlBox = false;
        Controls.Add(bntClearCompoFilterAssu);
        Controls.Add(bntClearCompoFilterAbo);
        Controls.Add(bntClearCompoFilterRank);
        Controls.Add(bntClearCompoFilterCourse);
        Controls.Add(lblAssuFilterCompo);
        Controls.Add(lblAboFilterCompo);
        Controls.Add(lblRankFilterCompo);
        Controls.Add(lblCourseFilterCompo);
        Controls.Add(cbAssuFiltreCompo);
        Controls.Add(cbAboFiltreCompo);
        Controls.Add(cbRankFiltresCompo);
        Controls.Add(cbCourseFiltreCompo);
        Controls.Add(btnCancel);
        Controls.Add(btnApply);
        Controls.Add(panelTitleBar);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "frmFilterComposer";
        StartPosition = FormStartPosition.CenterParent;
        Text = "frmFilterComposer";
        MouseDown += frmFilterComposer_MouseDown;
        panelTitleBar.ResumeLayout(false);
        panelTitleBar.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
