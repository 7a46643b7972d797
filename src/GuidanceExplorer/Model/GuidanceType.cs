namespace GuidanceExplorer.Model
{
    /// <summary>A kind of guidance item, with the template and example (HTML) for writing one.</summary>
    public class GuidanceType
    {
        public string Name { get; set; }
        public string Template { get; set; }
        public string Example { get; set; }

        public static GuidanceType New(string name)
        {
            return new GuidanceType { Name = name };
        }
    }
}
