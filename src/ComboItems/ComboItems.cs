namespace ComboItems
{
    // A combo box entry: shows Text, carries Value.
    public class ComboItem
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
