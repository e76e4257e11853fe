using System.Windows.Forms;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// One sheet of the wizard. onNext returns false to stay on the sheet; the offsets count the
  /// sheets to move on in the list, or back along the sheets shown.
  /// </summary>
  public interface IWizzardSheet
  {
    void onShow();
    void onHide();
    void onFinish();
    void onPrevious(out int offset);
    bool onNext(out int offset);
    void onCancel();
    Form Form { get; }
  }
}
