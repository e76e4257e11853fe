/*
 * Binds a value list to a combo-box column of a grid as its DataSource, first setting the list's
 * HasEmpty flag from addEmpty. One overload takes the list directly, the others look it up by name
 * in a ValueListCollection.
 */
using System.Windows.Forms;
using SWConfigDataClientLib.Proxies;
using SWConfigDataSharedLib.Exceptions;

namespace DirectoryHelper
{
    class FormHelper
    {
        public static void setValueList(ValueListCollection vlCol, DataGridView grid, string name, bool addEmpty)
        {
            // Column and list share one name here, so a name such as "x" binds the list "x" to the
            // column "x".
            setValueList(vlCol, grid, name, name, addEmpty);
        }
        
        public static void setValueList (ValueListCollection vlCol, DataGridView grid, string columnName, string valueListName, bool addEmpty)
        {
            DataGridViewComboBoxColumn viewComboBoxColumn = (DataGridViewComboBoxColumn)grid.Columns[columnName];

            ValueList valueList = vlCol[valueListName];

            if (addEmpty)
            {
                valueList.HasEmpty = true;
            }
            else
            {
                valueList.HasEmpty = false;
            }

            viewComboBoxColumn.DataSource = valueList;
        }

        public static void setValueList(ValueList vl, DataGridView grid, string columnName, bool addEmpty)
        {
            DataGridViewComboBoxColumn viewComboBoxColumn = (DataGridViewComboBoxColumn)grid.Columns[columnName];

            // An unknown column name gives null from the grid's column lookup, which this overload
            // turns into an SSystemCodeException before the list is touched.
            if (viewComboBoxColumn == null)
            {
              throw new SSystemCodeException("Unknown GridCol");
            }
            if (addEmpty)
            {
                vl.HasEmpty = true;
            }
            else
            {
                vl.HasEmpty = false;
            }

            viewComboBoxColumn.DataSource = vl;
        }
    }
}
