namespace GarroFen.Resources.Classes
{
    /// <summary>
    /// Colour state and shading shared by all callers in the process; both colours hold
    /// default(Color) until they are set.
    /// </summary>
    static class ThemeColor
    {
        static System.Drawing.Color accentColor;
        static System.Drawing.Color baseColor;

        public static System.Drawing.Color PrimaryColor { get => accentColor; set => accentColor = value; }

        public static System.Drawing.Color SecondaryColor { get => baseColor; set => baseColor = value; }

        /// <summary>
        /// A negative percent darkens by scaling each channel by 1 + percent; a positive percent
        /// moves each channel toward 255 by that fraction. Alpha is kept unchanged.
        /// </summary>
        public static System.Drawing.Color ChangeColorBrightness(System.Drawing.Color color, double percent)
        {
            double red = color.R;
            double green = color.G;
            double blue = color.B;

            if (percent < 0)
            {
                // For example, R 100 with percent -0.25 gives a factor of 0.75 and R 75, and -1
                // gives black.
                percent = 1 + percent;

                red *= percent;
                green *= percent;
                blue *= percent;
            }
            else
            {
                // For example, R 100 with percent 0.5 gives (155 * 0.5) + 100 = 177.5, and percent
                // 1 gives white.
                red = ((255 - red) * percent) + red;
                green = ((255 - green) * percent) + green;
                blue = ((255 - blue) * percent) + blue;
            }

            // The byte casts truncate, so 177.5 becomes 177. Any percent from -1 to 1 keeps each
            // channel within 0 to 255.
            return System.Drawing.Color.FromArgb((int)color.A, (byte)red, (byte)green, (byte)blue);
        }
    }
}
