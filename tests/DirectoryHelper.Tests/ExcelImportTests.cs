/*
 * Drives the wizard's Excel sheet over the test workbooks. OpenWorkbook shows the wizard, picks
 * Excel on the source sheet, moves on and opens Users.xls. Open sets the sheet's private file
 * dialog through reflection, clicks the select button inside TestData.Answer and returns the
 * titles of the modal dialogs answered. ReadUsers calls onShow and onNext as the wizard does. If
 * the sheet is accepted, it clears the list and runs the Excel import in ProgressForm, so
 * NewUserList then holds the rows read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using SWConfigDataClientLib.Proxies.Users;
using Xunit;

namespace DirectoryHelper.Tests
{
  public class ExcelImportTests
  {
    [Fact]
    public void TheExcelJobReadsEveryRowAndImportsIt()
    {
      UserImportManager manager = TestData.ReadyManager();
      ExcelImportForm form = OpenWorkbook(manager);

      Assert.True(ReadUsers(form, manager));
      // Users keep the order of the workbook's rows, not sorted.
      Assert.Equal(new[] { "John Doe", "Anna Muster", "Peter Meier" }, manager.NewUserList.Select(u => u.Name));
      Assert.Equal(new[] { "jdoe@example.com", "anna@example.com", "peter@example.com" }, manager.NewUserList.Select(u => u.EMailAddr));
      // The numbers are derived per user and fetched by name through getUserNumbers.
      Assert.Equal(new[] { "234", "235", "236" }, manager.NewUserList.Select(u => manager.getUserNumbers(u.Name).InternalNumber));
      Assert.Equal(new[] { "+41445551234", "+41445551235", "+41445551236" }, manager.NewUserList.Select(u => manager.getUserNumbers(u.Name).PublicNumber));

      string message;
      foreach (UserEntry user in manager.NewUserList.ToList())
        Assert.True(manager.importUser(user, out message), message);
      // With an empty prefix every stored user is returned, including the two seed users, here in
      // alphabetical order.
      Assert.Equal(new[] { "Anna Muster", "John Doe", "Operator", "Peter Meier", "Template" }, manager.GetExisitingUsersWithPrefix("").Select(u => u.Name));
    }

    [Fact]
    public void TheOptionalColumnsAreReadOnlyWhileSwitchedOn()
    {
      UserImportManager manager = TestData.ReadyManager();
      ExcelImportForm form = OpenWorkbook(manager);
      // Trace output is captured so the account read from the NT column can be seen even though no
      // account entry is attached to the user.
      StringWriter trace = new StringWriter();
      TextWriterTraceListener listener = new TextWriterTraceListener(trace);
      Trace.Listeners.Add(listener);

      ReadUsers(form, manager);
      UserEntry john = manager.NewUserList[0];
      // The comment column is off by default, so the comment stays empty.
      Assert.Equal("", john.Comment);
      Assert.Empty(john.UserNTAccountEntryCollection);
      Trace.Flush();
      Assert.Contains("EXAMPLE\\jdoe", trace.ToString());

      // The form for further optional columns is a private field and is reached by reflection.
      Form moreColumns = (Form)typeof(ExcelImportForm).GetField("m_MoreOptionalFieldsForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      TestData.Find<CheckBox>(moreColumns, "checkBoxComment").Checked = true;
      TestData.Find<CheckBox>(form, "checkBoxNTAccount").Checked = false;
      // Clearing the buffer leaves only the second read's trace to check.
      trace.GetStringBuilder().Clear();
      ReadUsers(form, manager);
      Assert.Equal("Sales desk", manager.NewUserList[0].Comment);
      // A row without a comment gives an empty string.
      Assert.Equal("", manager.NewUserList[1].Comment);
      Trace.Flush();
      Assert.DoesNotContain("EXAMPLE\\jdoe", trace.ToString());
      // Trace.Listeners is shared by the whole process, so the listener is removed before later
      // tests run.
      Trace.Listeners.Remove(listener);
    }

    [Fact]
    public void ASheetWithTwoColumnsKeepsTheWizardOnTheSheet()
    {
      UserImportManager manager = TestData.ReadyManager();
      ExcelImportForm form = OpenWorkbook(manager);

      ComboBox sheets = TestData.Find<ComboBox>(form, "comboBoxSelectedSheet");
      // Choosing the two-column sheet "Short" shows one modal "Error" dialog and disables the name
      // column choice, and onNext then refuses the sheet.
      Assert.Equal(new[] { "Error" }, TestData.Answer(() => sheets.SelectedItem = "Short"));
      Assert.False(TestData.Find<ComboBox>(form, "comboBoxUserNameColumnList").Enabled);
      Assert.False(ReadUsers(form, manager));
    }

    [Fact]
    public void ASecondWorkbookIsReadFromItsOwnSheetWhoseNameHasASpace()
    {
      UserImportManager manager = TestData.ReadyManager();
      ExcelImportForm form = OpenWorkbook(manager);

      // Opening the second workbook shows exactly one modal dialog.
      Assert.Single(Open(form, "Staff.xls"));
      // Its first sheet, "Staff list" with a space in the name, is selected.
      Assert.Equal("Staff list", TestData.Find<ComboBox>(form, "comboBoxSelectedSheet").SelectedItem);
      Assert.True(ReadUsers(form, manager));
      Assert.Equal(new[] { "Eva Frei", "Max Muster" }, manager.NewUserList.Select(u => u.Name));
    }

    [Fact]
    public void AThreeColumnSheetIsReadWithoutACommentWhileTheCommentIsSwitchedOn()
    {
      UserImportManager manager = TestData.ReadyManager();
      ExcelImportForm form = OpenWorkbook(manager);
      Form moreColumns = (Form)typeof(ExcelImportForm).GetField("m_MoreOptionalFieldsForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      // The comment is switched on before the workbook is opened, so the three-column sheet must
      // cope without that column.
      TestData.Find<CheckBox>(moreColumns, "checkBoxComment").Checked = true;
      Open(form, "Staff.xls");

      // On "Desk", with its three columns, the single user gets an empty comment.
      TestData.Find<ComboBox>(form, "comboBoxSelectedSheet").SelectedItem = "Desk";
      Assert.True(ReadUsers(form, manager));
      Assert.Equal("", manager.NewUserList.Single().Comment);
    }

    /// <summary>The Excel sheet of a wizard with the test workbook chosen in its file dialog.</summary>
    static ExcelImportForm OpenWorkbook(UserImportManager manager)
    {
      WizzardForm wizzard = new WizzardForm(manager);
      wizzard.Show();
      TestData.Find<RadioButton>(wizzard.CurrentSheet.Form, "radioButtonExcel").Checked = true;
      wizzard.Next();
      ExcelImportForm form = (ExcelImportForm)wizzard.CurrentSheet;
      Open(form, "Users.xls");
      return form;
    }

    /// <summary>Chooses the workbook in the sheet's file dialog; gives the titles of the dialogs shown.</summary>
    static List<string> Open(ExcelImportForm form, string workbook)
    {
      // FileName is preset, so the dialog shown by the button click already points at the workbook
      // next to the test assembly.
      OpenFileDialog dialog = (OpenFileDialog)typeof(ExcelImportForm).GetField("openFileDialogExcelFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      dialog.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, workbook);
      return TestData.Answer(TestData.Find<Button>(form, "buttonSelectExcelFile").PerformClick);
    }

    /// <summary>Next on the sheet, then reading the users as the users sheet does.</summary>
    static bool ReadUsers(ExcelImportForm form, UserImportManager manager)
    {
      int offset;
      // onShow runs first, as the wizard runs it when a sheet appears.
      form.onShow();
      // A false result keeps the wizard on the sheet, and nothing is read.
      if (!form.onNext(out offset))
        return false;
      // Clearing first makes the second read in a test replace the first rather than add to it.
      manager.clearNewUsers();
      new ProgressForm(manager, ProgressForm.Actions.UserExcelImport).ShowDialog();
      return true;
    }
  }
}
