namespace Models
{
    /// <summary>
    /// A choice of a combo box (ValueMember "Value", DisplayMember "Text").
    /// </summary>
    public class ComboboxItem
    {
        public string Value { get; set; }
        public string Text { get; set; }
    }
}
