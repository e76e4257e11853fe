// Stand-in for System.Data.OleDb's Excel (Jet) provider, which Mono lacks: hands on to
// ExcelDataReader. Only what ExcelImportForm calls; sheets are named "Name$" (quoted as 'Name$'
// when the name holds other characters than letters, digits and _) and read with the first row as
// header (HDR=Yes), an empty header cell naming its column F1, F2, ...
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace System.Data.OleDb
{
  public static class OleDbSchemaGuid
  {
    public static readonly Guid Tables = new Guid("c8b522e7-5cf3-11ce-ade5-00aa0044773d");
  }

  public class OleDbConnection
  {
    private string m_FileName;
    internal IExcelDataReader Reader;

    public OleDbConnection(string connectionString)
    {
      foreach (string part in connectionString.Split(';'))
        if (part.StartsWith("Data Source="))
          m_FileName = part.Substring("Data Source=".Length);
    }

    public void Open()
    {
      Reader = ExcelReaderFactory.CreateReader(File.OpenRead(m_FileName));
    }

    public void Close()
    {
      Reader.Dispose();
    }

    /// <summary>The sheets in workbook order, each as "Name$" or "'Name$'" in TABLE_NAME.</summary>
    public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
    {
      DataTable table = new DataTable();
      table.Columns.Add("TABLE_NAME");
      Reader.Reset();
      do
        table.Rows.Add(Reader.Name.All(c => char.IsLetterOrDigit(c) || c == '_') ? Reader.Name + "$" : "'" + Reader.Name + "$'");
      while (Reader.NextResult());
      return table;
    }
  }

  public class OleDbCommand
  {
    private string m_Sql;
    private OleDbConnection m_Connection;

    public OleDbCommand(string sql, OleDbConnection connection)
    {
      m_Sql = sql;
      m_Connection = connection;
    }

    /// <summary>Reads the sheet of "Select * From [Name$]".</summary>
    public OleDbDataReader ExecuteReader()
    {
      int start = m_Sql.IndexOf('[') + 1;
      string sheet = m_Sql.Substring(start, m_Sql.LastIndexOf("$]") - start);
      IExcelDataReader reader = m_Connection.Reader;
      reader.Reset();
      do
        if (reader.Name == sheet)
          return new OleDbDataReader(reader);
      while (reader.NextResult());
      throw new ArgumentException("No sheet " + sheet);
    }
  }

  /// <summary>The rows after the header; an empty cell is DBNull.Value, as with Jet.</summary>
  public class OleDbDataReader
  {
    private IExcelDataReader m_Reader;
    private string[] m_Names;

    internal OleDbDataReader(IExcelDataReader reader)
    {
      m_Reader = reader;
      m_Names = new string[reader.FieldCount];
      if (reader.Read())
        for (int i = 0; i < m_Names.Length; i++)
          m_Names[i] = Convert.ToString(reader.GetValue(i) ?? "F" + (i + 1));
    }

    public int FieldCount
    {
      get { return m_Names.Length; }
    }

    public bool Read()
    {
      return m_Reader.Read();
    }

    public string GetName(int i)
    {
      return m_Names[i];
    }

    public object GetValue(int i)
    {
      return m_Reader.GetValue(i) ?? DBNull.Value;
    }
  }
}
