// Stand-in for the configuration server's client library: the base of its entries, collections
// and enumerators (filters run on the tables of ConfigStore), the sort order and the value lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SWConfigDataClientLib.Data;
using SWConfigDataSharedLib.Exceptions;

namespace SWConfigDataClientLib.Data
{
  public class OrderBy
  {
    public string Field;

    public OrderBy(string field)
    {
      Field = field;
    }
  }

  public class OrderByList : List<OrderBy> { }
}

namespace SWConfigDataClientLib.Proxies
{
  public abstract class SEntry
  {
    internal LibManager Lib;

    internal abstract int Key { get; set; }

    internal SEntry CloneEntry()
    {
      XmlSerializer serializer = new XmlSerializer(GetType());
      MemoryStream stream = new MemoryStream();
      serializer.Serialize(stream, this);
      stream.Position = 0;
      SEntry copy = (SEntry)serializer.Deserialize(stream);
      copy.Lib = Lib;
      return copy;
    }
  }

  /// <summary>
  /// The entries an enumerator holds. Remove and RemoveAll mark entries for deletion by the next
  /// Update; RemoveFromLocalCollection and Clear only drop them from this collection.
  /// </summary>
  public class SPrimaryCollection<T> : List<T> where T : SEntry
  {
    internal List<T> Removed = new List<T>();

    public new void Remove(T entry)
    {
      base.Remove(entry);
      Removed.Add(entry);
    }

    public void RemoveAll()
    {
      Removed.AddRange(this);
      base.Clear();
    }

    public void RemoveFromLocalCollection(T entry)
    {
      base.Remove(entry);
    }

    public new void Clear()
    {
      base.Clear();
      Removed.Clear();
    }
  }

  public abstract class SEnum<T, C> where T : SEntry where C : SPrimaryCollection<T>, new()
  {
    protected LibManager m_Lib;
    private C m_Collection = new C();
    private int m_Current;

    protected SEnum(LibManager lib)
    {
      m_Lib = lib;
    }

    protected abstract List<T> Table { get; }

    public C PrimaryCollection
    {
      get { return m_Collection; }
    }

    protected void Execute(Func<T, bool> filter, OrderByList order)
    {
      m_Collection.Clear();
      IEnumerable<T> rows = Table.Where(filter);
      foreach (OrderBy orderBy in order)
        rows = rows.OrderBy(e => typeof(T).GetProperty(orderBy.Field).GetValue(e, null));
      foreach (T entry in rows)
      {
        T copy = (T)entry.CloneEntry();
        copy.Lib = m_Lib;
        m_Collection.Add(copy);
      }
    }

    public void ExecuteAllFilter(OrderByList order)
    {
      Execute(e => true, order);
    }

    public void ExecuteIDFilter(int id)
    {
      Execute(e => e.Key == id, new OrderByList());
    }

    public T GetObjectByPrimaryKey(int id)
    {
      foreach (T entry in m_Collection)
        if (entry.Key == id)
          return entry;
      throw new SArgumentException(String.Format("No {0} with ID {1}.", typeof(T).Name, id));
    }

    public bool MoveFirst()
    {
      m_Current = 0;
      return m_Collection.Count > 0;
    }

    public T GetCurrentObject()
    {
      return m_Collection[m_Current];
    }

    public void Clear()
    {
      m_Collection.Clear();
    }

    public void FreeForReuse()
    {
      Clear();
    }

    /// <summary>Checks a new or changed entry against the stored ones; throws to refuse it.</summary>
    protected virtual void Validate(T entry) { }

    protected virtual void OnInsert(T entry)
    {
      entry.Key = m_Lib.Store.NewID();
    }

    protected virtual void OnDelete(T entry) { }

    /// <summary>Deletes the removed entries, stores new and changed ones and writes the file.</summary>
    public void Update()
    {
      foreach (T entry in m_Collection.Removed)
      {
        Table.RemoveAll(e => e.Key == entry.Key);
        OnDelete(entry);
      }
      m_Collection.Removed.Clear();
      foreach (T entry in m_Collection)
      {
        Validate(entry);
        entry.Lib = m_Lib;
        if (entry.Key == 0)
          OnInsert(entry);
        int index = Table.FindIndex(e => e.Key == entry.Key);
        if (index >= 0)
          Table[index] = (T)entry.CloneEntry();
        else
          Table.Add((T)entry.CloneEntry());
      }
      m_Lib.Store.Save();
    }
  }

  [Flags]
  public enum ValueLists { LOCATION = 1, GROUP = 2, PROFILE = 4 }

  public class ValueItem
  {
    public object Key { get; set; }
    public string Text { get; set; }
  }

  /// <summary>Key/Text pairs, usable as a combo box's DataSource; HasEmpty adds an empty first item.</summary>
  public class ValueList : List<ValueItem>
  {
    private bool m_HasEmpty;

    public bool HasEmpty
    {
      get { return m_HasEmpty; }
      set
      {
        if (value && !m_HasEmpty)
          Insert(0, new ValueItem { Key = 0, Text = "" });
        if (!value && m_HasEmpty)
          RemoveAt(0);
        m_HasEmpty = value;
      }
    }
  }

  public class ValueListCollection : Dictionary<string, ValueList> { }
}
