// Stand-in for the Visual Studio Tools for Office runtime (Microsoft.Office.Tools): the types that
// the first commit's declarations (007_Weltador/src/Microsoft/Office/Tools/**) refer to without
// declaring. Members are added as callers need them.
namespace Microsoft.Office.Tools
{
    /// <summary>A custom task pane of the add-in.</summary>
    public interface CustomTaskPane
    {
    }

    /// <summary>Gives the host items (the application object) to the add-in.</summary>
    public interface IHostItemProvider
    {
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    /// <summary>Creates the designer ribbons of the add-in.</summary>
    public interface RibbonFactory
    {
    }
}
