using GuidanceExplorer.Model;

namespace GuidanceExplorer.Services
{
    /// <summary>Holds the loaded guidance.</summary>
    public interface IModelStorageService
    {
        Guidance Guidance { get; }
    }
}
