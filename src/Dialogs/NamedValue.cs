/*
 * Pairs a string key with an object value, each set and read through methods. ToString returns the
 * key, so showing the object as text shows its key.
 */
namespace Dialogs
{
    class NamedValue
    {
        private string key;
        private object value;

        public string GetKey()
        {
            return this.key;
        }

        public void SetKey(string newKey)
        {
            this.key = newKey;
        }

        public object GetValue()
        {
            return this.value;
        }

        public void SetValue(object newValue)
        {
            this.value = newValue;
        }

        public override string ToString()
        {
            return this.GetKey();
        }
    }
}
