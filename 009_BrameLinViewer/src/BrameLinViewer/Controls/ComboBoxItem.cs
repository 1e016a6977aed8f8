namespace BrameLinViewer.Controls
{
    /// <summary>
    /// Item of a combo box: a value with the text shown for it.
    /// </summary>
    class ComboBoxItem<T>
    {
        private readonly T value;
        private readonly string text;

        public ComboBoxItem(T value, string text)
        {
            this.value = value;
            this.text = text;
        }

        public T Value
        {
            get { return value; }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
