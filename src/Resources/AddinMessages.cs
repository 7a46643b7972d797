namespace GuidanceExplorerAddIn.Resources
{
    public static class AddinMessages
    {
        /// <summary>The question asked before the notes of every listed item are cleared.</summary>
        public const string CONFIRM_CLEAR_ALL_NOTES = "Clear the notes of every item in this list?";
    }
}
