namespace GuidanceExplorer
{
    public static class Messages
    {
        /// <summary>The caption of the add-in's message boxes.</summary>
        public const string GUIDANCE_EXPLORER = "Guidance Explorer";
    }
}
