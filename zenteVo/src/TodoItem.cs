namespace zenteVo
{
    /// <summary>
    /// One entry of the notifications list (listbox1): the title, message and link of a
    /// notification fetched into the local database.
    /// </summary>
    public class TodoItem
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Link { get; set; }
    }
}
