/*
 * Holds a message text with its colors stored as HTML color strings, so it serializes as text:
 * Color.Red becomes "Red" and Color.FromArgb(255, 0, 0) becomes "#FF0000".
 */
using System;
using System.Drawing;

namespace GarroFen.Utils
{
    [Serializable]
    class InfoLogMessage
    {
        public string Text { get; set; }

        public string TextColor { get; set; }

        public string BackgroundColor { get; set; }

        public InfoLogMessage(string text, Color textColor, Color backgroundColor)
        {
            Text = text;
            TextColor = ColorTranslator.ToHtml(textColor);
            BackgroundColor = ColorTranslator.ToHtml(backgroundColor);
        }
    }
}
