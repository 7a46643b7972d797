using GuidanceExplorer.Model;
using GuidanceExplorer.Services;

namespace GuidanceExplorerAddIn.Services
{
    /// <summary>The add-in's model storage.</summary>
    public interface IAddinModelStorageService : IModelStorageService
    {
        /// <summary>The loaded item with this id, or null.</summary>
        GuidanceItem FindItemById(string id);
    }
}
