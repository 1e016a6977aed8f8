/*
 * Holds one column binding: a converter, a DataTable, a column name and an index. The second
 * constructor copies those four values from another binding and attaches a LockGuard. A binding
 * built by the first constructor has a null source.
 */
using System;
using System.Data;

internal sealed class ColumnBinding {

    private readonly Func<Object, Object> converter;
    private readonly LockGuard source;
    /// <summary>
    /// Not readonly, but no member assigns these fields after construction, so they keep their
    /// constructor values.
    /// </summary>
    private DataTable table;
    private String columnName;
    private Int32 index;

    public ColumnBinding(Func<Object, Object> converter, DataTable table, String columnName, Int32 index) {
        this.converter = converter;
        this.table = table;
        this.columnName = columnName;
        this.index = index;
    }

    public ColumnBinding(ColumnBinding binding, LockGuard source) {
        this.converter = binding.GetConverter();
        this.table = binding.GetTable();
        this.columnName = binding.GetColumnName();
        this.index = binding.GetIndex();
        this.source = source;
    }

    public Func<Object, Object> GetConverter() { return converter; }
    public DataTable GetTable() { return table; }
    public String GetColumnName() { return columnName; }
    public Int32 GetIndex() { return index; }
    public LockGuard GetSource() { return source; }
}
