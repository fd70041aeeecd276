// Stand-in for the unserved Pabo.Calendar library: a small month calendar control that paints one
// month (header with the month name and optional < > selectors, weekday names, week numbers, a 6x7
// day grid, a footer with today's date), colours the dates given with AddDateInfo, and raises
// DayClick / DayDoubleClick with the clicked day's date text and mouse button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public enum mcTextAlign { Center }

    public enum mcSelectionMode { One }

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public class DayClickEventArgs : EventArgs
    {
        public DayClickEventArgs(string date, MouseButtons button) { Date = date; Button = button; }

        /// <summary>The day's date as a short date in the current culture (Convert.ToDateTime reads it back).</summary>
        public string Date { get; }
        public MouseButtons Button { get; }
    }

    /// <summary>A date to mark, filled with a gradient from BackColor1 to BackColor2.</summary>
    public class DateItem
    {
        public DateTime Date { get; set; }
        public Color BackColor1 { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
    }

    public class ActiveMonth
    {
        private readonly Control owner;
        private int month = DateTime.Today.Month, year = DateTime.Today.Year;

        internal ActiveMonth(Control owner) => this.owner = owner;

        public int Month
        {
            get => month;
            set
            {
                if (value < 1 || value > 12) throw new ArgumentOutOfRangeException(nameof(Month), value, "Month must be 1 to 12.");
                month = value; owner.Invalidate();
            }
        }

        public int Year
        {
            get => year;
            set
            {
                if (value < 1 || value > 9998) throw new ArgumentOutOfRangeException(nameof(Year), value, "Year out of range.");
                year = value; owner.Invalidate();
            }
        }
    }

    public class Header
    {
        public Color BackColor1 { get; set; } = SystemColors.ActiveCaption;
        public Color BackColor2 { get; set; } = SystemColors.ActiveCaption;
        public Color TextColor { get; set; } = SystemColors.ActiveCaptionText;
        public Font Font { get; set; } = Control.DefaultFont;
        public bool MonthSelectors { get; set; } = true;
    }

    public class Footer
    {
        public mcTextAlign Align { get; set; } = mcTextAlign.Center;
        public Font Font { get; set; } = Control.DefaultFont;
    }

    /// <summary>The weekday-name row or the week-number column.</summary>
    public class TextPart
    {
        public Font Font { get; set; } = Control.DefaultFont;
        public Color TextColor { get; set; } = Color.Black;
    }

    public class DayColors
    {
        public Color BackColor { get; set; } = SystemColors.Highlight;
        public Color Border { get; set; } = SystemColors.HotTrack;
    }

    public class TrailingColors
    {
        public Color Date { get; set; } = Color.DarkGray;
    }

    public class MonthColors
    {
        public DayColors Focus { get; } = new DayColors { BackColor = Color.Gainsboro, Border = Color.Gray };
        public DayColors Selected { get; } = new DayColors();
        public TrailingColors Trailing { get; } = new TrailingColors();
    }

    public class Month
    {
        public Image BackgroundImage { get; set; }
        public Font DateFont { get; set; } = Control.DefaultFont;
        public Font TextFont { get; set; } = Control.DefaultFont;
        public MonthColors Colors { get; } = new MonthColors();
    }

    public class MonthCalendar : Control
    {
        private readonly Dictionary<DateTime, DateItem> dateInfo = new Dictionary<DateTime, DateItem>();
        private DateTime? selected, hover;

        public MonthCalendar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ActiveMonth = new ActiveMonth(this);
            BackColor = Color.White;
            Size = new Size(220, 200);
        }

        public ActiveMonth ActiveMonth { get; }
        public Footer Footer { get; } = new Footer();
        public Header Header { get; } = new Header();
        public Month Month { get; } = new Month();
        public TextPart Weekdays { get; } = new TextPart();
        public TextPart Weeknumbers { get; } = new TextPart { TextColor = Color.Gray };
        public Color BorderColor { get; set; } = Color.Black;
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public ImageList ImageList { get; set; }
        public DateTime MinDate { get; set; } = new DateTime(1753, 1, 1);
        public DateTime MaxDate { get; set; } = new DateTime(9998, 12, 31);
        public mcSelectionMode SelectionMode { get; set; } = mcSelectionMode.One;
        public bool Theme { get; set; }

        public event DayClickEventHandler DayClick;
        public event DayClickEventHandler DayDoubleClick;

        /// <summary>Removes every marked date.</summary>
        public void ResetDateInfo()
        {
            dateInfo.Clear();
            Invalidate();
        }

        /// <summary>Marks the given dates (null entries are skipped; a later item for a date wins).</summary>
        public void AddDateInfo(DateItem[] info)
        {
            if (info != null)
                foreach (DateItem item in info)
                    if (item != null) dateInfo[item.Date.Date] = item;
            Invalidate();
        }

        // ---- layout ----
        private int HeaderHeight => Header.Font.Height + 8;
        private int WeekdayHeight => Weekdays.Font.Height + 4;
        private int FooterHeight => Footer.Font.Height + 6;
        private int WeeknumberWidth => TextRenderer.MeasureText("53", Weeknumbers.Font).Width + 4;
        private Rectangle HeaderRect => new Rectangle(1, 1, Width - 2, HeaderHeight);
        private Rectangle PrevRect => new Rectangle(1, 1, HeaderHeight, HeaderHeight);
        private Rectangle NextRect => new Rectangle(Width - 1 - HeaderHeight, 1, HeaderHeight, HeaderHeight);

        private Rectangle GridRect
        {
            get
            {
                int top = 1 + HeaderHeight + WeekdayHeight;
                return new Rectangle(1 + WeeknumberWidth, top, Math.Max(7, Width - 2 - WeeknumberWidth), Math.Max(6, Height - 1 - FooterHeight - top));
            }
        }

        private DateTime FirstShownDay
        {
            get
            {
                DateTime first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1);
                int back = ((int)first.DayOfWeek - (int)Culture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                return first.AddDays(-back);
            }
        }

        private Rectangle CellRect(int index)
        {
            Rectangle grid = GridRect;
            int col = index % 7, row = index / 7;
            int x0 = grid.X + grid.Width * col / 7, x1 = grid.X + grid.Width * (col + 1) / 7;
            int y0 = grid.Y + grid.Height * row / 6, y1 = grid.Y + grid.Height * (row + 1) / 6;
            return new Rectangle(x0, y0, x1 - x0, y1 - y0);
        }

        private DateTime? DayAt(Point p)
        {
            Rectangle grid = GridRect;
            if (!grid.Contains(p)) return null;
            int col = Math.Min(6, (p.X - grid.X) * 7 / grid.Width), row = Math.Min(5, (p.Y - grid.Y) * 6 / grid.Height);
            DateTime day = FirstShownDay.AddDays(row * 7 + col);
            return day < MinDate.Date || day > MaxDate.Date ? (DateTime?)null : day;
        }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            DateTimeFormatInfo format = Culture.DateTimeFormat;

            Rectangle header = HeaderRect;
            using (var brush = new LinearGradientBrush(header, Header.BackColor1, Header.BackColor2, LinearGradientMode.Vertical))
                g.FillRectangle(brush, header);
            string title = format.GetMonthName(ActiveMonth.Month) + " " + ActiveMonth.Year;
            title = Culture.TextInfo.ToUpper(title[0]) + title.Substring(1);
            DrawText(g, title, Header.Font, Header.TextColor, header);
            if (Header.MonthSelectors)
            {
                DrawText(g, "<", Header.Font, Header.TextColor, PrevRect);
                DrawText(g, ">", Header.Font, Header.TextColor, NextRect);
            }

            Rectangle grid = GridRect;
            if (Month.BackgroundImage != null) g.DrawImage(Month.BackgroundImage, grid);
            for (int col = 0; col < 7; col++)
            {
                Rectangle cell = CellRect(col);
                string name = format.AbbreviatedDayNames[((int)format.FirstDayOfWeek + col) % 7];
                DrawText(g, name, Weekdays.Font, Weekdays.TextColor, new Rectangle(cell.X, header.Bottom, cell.Width, WeekdayHeight));
            }
            using (var pen = new Pen(BorderColor))
                g.DrawLine(pen, grid.X, grid.Y - 1, grid.Right, grid.Y - 1);

            DateTime first = FirstShownDay;
            for (int i = 0; i < 42; i++)
            {
                DateTime day = first.AddDays(i);
                Rectangle cell = CellRect(i);
                if (i % 7 == 0)
                {
                    int week = Culture.Calendar.GetWeekOfYear(day, format.CalendarWeekRule, format.FirstDayOfWeek);
                    DrawText(g, week.ToString(), Weeknumbers.Font, Weeknumbers.TextColor, new Rectangle(1, cell.Y, WeeknumberWidth, cell.Height));
                }
                Rectangle inner = new Rectangle(cell.X + 1, cell.Y + 1, cell.Width - 2, cell.Height - 2);
                if (dateInfo.TryGetValue(day, out DateItem item) && !item.BackColor1.IsEmpty && inner.Width > 0 && inner.Height > 0)
                {
                    Color second = item.BackColor2.IsEmpty ? item.BackColor1 : item.BackColor2;
                    using (var brush = new LinearGradientBrush(inner, item.BackColor1, second, LinearGradientMode.Vertical))
                        g.FillRectangle(brush, inner);
                }
                DayColors frame = day == selected ? Month.Colors.Selected : day == hover ? Month.Colors.Focus : null;
                if (frame != null)
                {
                    if (item == null)
                        using (var brush = new SolidBrush(frame.BackColor)) g.FillRectangle(brush, inner);
                    using (var pen = new Pen(frame.Border)) g.DrawRectangle(pen, inner);
                }
                bool trailing = day.Month != ActiveMonth.Month || day < MinDate.Date || day > MaxDate.Date;
                Font font = day == DateTime.Today ? new Font(Month.DateFont, FontStyle.Bold) : Month.DateFont;
                DrawText(g, day.Day.ToString(), font, trailing ? Month.Colors.Trailing.Date : ForeColor, cell);
                if (font != Month.DateFont) font.Dispose();
            }

            Rectangle footer = new Rectangle(1, Height - 1 - FooterHeight, Width - 2, FooterHeight);
            DrawText(g, DateTime.Today.ToString("D", Culture), Footer.Font, ForeColor, footer);
            using (var pen = new Pen(BorderColor))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle rect) =>
            TextRenderer.DrawText(g, text, font, rect, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

        // ---- mouse ----
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DateTime? day = DayAt(e.Location);
            if (day != hover) { hover = day; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hover != null) { hover = null; Invalidate(); }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (Header.MonthSelectors && e.Button == MouseButtons.Left && (PrevRect.Contains(e.Location) || NextRect.Contains(e.Location)))
            {
                DateTime shown = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1).AddMonths(PrevRect.Contains(e.Location) ? -1 : 1);
                ActiveMonth.Year = shown.Year;
                ActiveMonth.Month = shown.Month;
                return;
            }
            DateTime? day = DayAt(e.Location);
            if (day == null) return;
            selected = day;
            Invalidate();
            DayClick?.Invoke(this, new DayClickEventArgs(day.Value.ToString("d", CultureInfo.CurrentCulture), e.Button));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            DateTime? day = DayAt(e.Location);
            if (day != null)
                DayDoubleClick?.Invoke(this, new DayClickEventArgs(day.Value.ToString("d", CultureInfo.CurrentCulture), e.Button));
        }
    }
}
