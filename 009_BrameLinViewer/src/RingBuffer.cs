using System;
using System.Collections.Generic;

using System.Windows.Forms;
using BramelinDrv;

/// <summary>
/// fixed-size buffer; when full, a new item overwrites the oldest one
/// </summary>
public sealed class RingBuffer<T>
{
    // array that holds the stored values
    private T[] m_items;
    // number of items in the buffer

    private int m_count;

    // index of the oldest item
    private int m_start;

    /// <summary>

    /// constructor creates an array for a given maximum capacity 

    /// and sets initial values of start and size.

    /// </summary>

    public RingBuffer(int capacity)
    {
        m_items = new T[capacity];
        m_count = 0;
        m_start = 0;
    }
    /// <summary>

    /// Capacity returns the maximum number of items allowed in the buffer.

    /// </summary>

    public int Capacity()
    {
        return m_items.Length;
    }

    /// <summary>

    /// returns the current number of elements in the buffer.

    /// </summary>

    public int Count()
    {
        return m_count;
    }






    /// <summary>
    /// removes and returns the most recently added item
    /// </summary>
    public T Pop()
    {
        if (m_count == 0)
        {
            throw new Exception("Queue empty");

        } // the object to return
        int head_ = HeadIndex();
        T temp = m_items[head_];

        //null the reference
        m_items[head_] = default;

        // Only the count drops; start stays, so the oldest item is unchanged.
        m_count--;
        //return the object
        return temp;
    }
    /// <summary>
    /// calculates the array index of the most recently added item
    /// </summary>

    private int HeadIndex()
    {
        // Index of the newest item, wrapping past the end: with capacity 4, start 3 and count 2
        // this gives (3+2-1)%4 = 0.
        return (m_start + m_count - 1) % m_items.Length;
    }




    /// <summary>
    /// Peek returns the most recently added item without removing it. 
    /// </summary>
    public T Peek()
    {
        if (m_count == 0)
        {
            // An empty buffer gives the default value here, while Pop throws.
            return default;
        }
        return (m_items[HeadIndex()]);
    }


    /// <summary>

    /// Push stores an object in the next available space, overwriting the oldest one when full. 

    /// </summary>

    public void Push(T s)
    {
        // When full, the start moves forward one slot, so the write below lands on the slot the
        // oldest item held.
        if (m_count == m_items.Length)
        {
            m_start = (m_start + 1) % m_items.Length;
        }
        else
        {
            
            m_count++;
        }
        // Head is computed after count or start changes, so it points at the new slot.
        m_items[HeadIndex()] = s;
    }

    /// <summary>
    ///  Clear method empties the buffer.
    /// </summary>
    public void Clear()
    {
        // A new array drops all references held by the old one.
        m_items = new T[m_items.Length];
        m_count = 0;
        m_start = 0;
    }

    /// <summary>
    /// ToArray returns an array containing the items currently in the buffer, oldest first.
    /// </summary>

    public T[] ToArray()
    {
        T[] a = new T[m_count];
        for (int i = 0; i < m_count; i++)
        {
            // Reads from start forward with wrap: capacity 3, start 2, count 3 reads slots 2, 0,
            // 1.
            a[i] = m_items[(m_start + i) % m_items.Length];
        }
        return a;
    }




}
