using System.Windows.Forms;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// The wizard window as its sheets see it: the header and the state of its buttons.
  /// </summary>
  public interface IWizzard
  {
    void SetMaxSize(bool maxSize);
    string SheetHeader { get; set; }
    bool closeEnabled { get; set; }
    DialogResult closeResult { get; set; }
    string closeText { get; set; }
    bool finishEnabled { get; set; }
    bool nextEnabled { get; set; }
    bool previousEnabled { get; set; }
  }
}
