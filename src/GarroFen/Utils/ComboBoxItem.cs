/*
 * Pairs display text with any value; ComboBox lists show Text via ToString.
 */
namespace GarroFen.Utils
{
    class ComboBoxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
