namespace LanriNor.Models
{
    /// <summary>
    /// One entry of a pick list: a number and its text.
    /// </summary>
    public class SelectListItem
    {
        public int Id { get; set; }
        public string Text { get; set; }
    }
}
