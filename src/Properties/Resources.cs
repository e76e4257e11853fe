/*
 * Gives typed access to the program's localized strings. Every property looks its key up through
 * one ResourceManager, which is built on first use and then reused. Program.sResourceManager holds
 * that same instance. GetString follows the current UI culture and returns null for a key the
 * resources lack.
 */
using System.Resources;

namespace DirectoryHelper.Properties
{
  /// <summary>
  /// The program's strings from Resources.resx; Program.sResourceManager reads the same file by
  /// name.
  /// </summary>
  internal class Resources
  {
    private static ResourceManager resourceMan;

    internal static ResourceManager ResourceManager
    {
      get
      {
        // The base name must equal the namespace-qualified name of the embedded resources, or the
        // lookups will not find them.
        if (resourceMan == null)
          resourceMan = new ResourceManager("DirectoryHelper.Properties.Resources", typeof(Resources).Assembly);
        return resourceMan;
      }
    }

    internal static string Cancel { get { return ResourceManager.GetString("Cancel"); } }
    internal static string Close { get { return ResourceManager.GetString("Close"); } }
    internal static string Error { get { return ResourceManager.GetString("Error"); } }
    /// <summary>
    /// CheckExistingUsers passes this through String.Format, with the number of listed users as its
    /// one argument.
    /// </summary>
    internal static string ConfirmRemoveUsers { get { return ResourceManager.GetString("ConfirmRemoveUsers"); } }
    internal static string Progress_GeneratingUsers { get { return ResourceManager.GetString("Progress_GeneratingUsers"); } }
    internal static string Progress_ReadingDirectory { get { return ResourceManager.GetString("Progress_ReadingDirectory"); } }
    internal static string Progress_ReadingExcel { get { return ResourceManager.GetString("Progress_ReadingExcel"); } }
    /// <summary>
    /// The SheetHeader_ strings become the wizard's header text; DirectoryImportForm and
    /// DefaultValuesForm each set theirs in onShow.
    /// </summary>
    internal static string SheetHeader_Source { get { return ResourceManager.GetString("SheetHeader_Source"); } }
    internal static string SheetHeader_DirectoryImport { get { return ResourceManager.GetString("SheetHeader_DirectoryImport"); } }
    internal static string SheetHeader_TestUserGeneration { get { return ResourceManager.GetString("SheetHeader_TestUserGeneration"); } }
    internal static string SheetHeader_EMail { get { return ResourceManager.GetString("SheetHeader_EMail"); } }
    internal static string SheetHeader_DefaultValues { get { return ResourceManager.GetString("SheetHeader_DefaultValues"); } }
    internal static string SheetHeader_Users { get { return ResourceManager.GetString("SheetHeader_Users"); } }
    internal static string SheetHeader_Report { get { return ResourceManager.GetString("SheetHeader_Report"); } }
  }
}
