using System.Windows.Forms;

namespace DirectoryHelper
{
  /// <summary>
  /// The rich text box in which the welcome e-mail's template is edited; the import manager uses
  /// one to turn the template's RTF into plain text.
  /// </summary>
  public class RichTextBoxPrintCtrl : RichTextBox
  {
  }
}
