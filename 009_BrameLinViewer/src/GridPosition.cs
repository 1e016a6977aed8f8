/*
 * Holds a mutable column/row pair with value equality, hashing and an ordering that compares row
 * first and column second, which is reading order across a grid. Offset shifts a position in
 * place, while + returns a new one.
 */
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Fields are public and Offset changes them in place, so calling Offset on a copy, such as a value
/// returned by a property, leaves the original unchanged.
/// </summary>
public struct GridPosition : IEquatable<GridPosition>
{
    public int Column;
    public int Row;

    public GridPosition(int column, int row)
    {
        this.Column = column;
        this.Row = row;
    }

    public void Offset(int column, int row)
    {
        this.Column += column;
        this.Row += row;
    }

    public bool Equals(GridPosition other) => 
        (this.Column == other.Column) && (this.Row == other.Row);

    public override bool Equals(object obj) => 
        ((obj is GridPosition) && this.Equals((GridPosition) obj));

    /// <summary>
    /// XOR makes swapped pairs collide: {1, 2} and {2, 1} both hash to 1 ^ 2 = 3, and any position
    /// with equal column and row hashes to 0.
    /// </summary>
    public override int GetHashCode() => 
        (this.Column.GetHashCode() ^ this.Row.GetHashCode());

    public static bool operator !=(GridPosition left, GridPosition right) => 
        !left.Equals(right);

    public static bool operator ==(GridPosition left, GridPosition right) => 
        left.Equals(right);

    /// <summary>
    /// Row decides first and column only breaks ties: {5, 1} &lt; {0, 2} is true because row 1 &lt;
    /// 2, and {1, 2} &lt; {3, 2} is true by column.
    /// </summary>
    public static bool operator <(GridPosition left, GridPosition right)
    {
        if (left.Row < right.Row)
        {
            return true;
        }
        if (left.Row > right.Row)
        {
            return false;
        }
        if (left.Column < right.Column)
        {
            return true;
        }
        return false;
    }

    public static bool operator <=(GridPosition left, GridPosition right)
    {
        // The equality check adds equal positions to the result of <, so {2, 3} <= {2, 3} is true
        // while {2, 3} < {2, 3} is false.
        if (left.Equals(right))
        {
            return true;
        }
        if (left.Row < right.Row)
        {
            return true;
        }
        if (left.Row > right.Row)
        {
            return false;
        }
        if (left.Column < right.Column)
        {
            return true;
        }
        return false;
    }

    public static bool operator >(GridPosition left, GridPosition right)
    {
        // Mirror of <: {0, 2} > {5, 1} is true because the rows differ, and only on equal rows
        // does the larger column win.
        if (left.Row > right.Row)
        {
            return true;
        }
        if (left.Row < right.Row)
        {
            return false;
        }
        if (left.Column > right.Column)
        {
            return true;
        }
        return false;
    }

    public static bool operator >=(GridPosition left, GridPosition right)
    {
        if (left.Equals(right))
        {
            return true;
        }
        if (left.Row > right.Row)
        {
            return true;
        }
        if (left.Row < right.Row)
        {
            return false;
        }
        if (left.Column > right.Column)
        {
            return true;
        }
        return false;
    }

    public static GridPosition operator +(GridPosition left, GridPosition right) => 
        new GridPosition(left.Column + right.Column, left.Row + right.Row);

    /// <summary>
    /// Returns {0, 0}, the same as default(GridPosition).
    /// </summary>
    public static GridPosition Zero() => 
        new GridPosition();

    /// <summary>
    /// Column comes first, so new GridPosition(3, 7) prints as "{3, 7}".
    /// </summary>
    public override string ToString() => 
        ("{" + this.Column.ToString() + ", " + this.Row.ToString() + "}");
}
