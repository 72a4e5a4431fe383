/*
 * A growable list of ints that starts with room for 16 and doubles its array whenever it is full.
 * Add returns the index of the new item, and ToArray copies exactly Count items into a new array.
 */
using System;

internal class IntList
{
    private int[] _items;
    private int _count;

    public int Count
    {
        get { return _count; }
    }

    public int this[int index]
    {
        get { return _items[index]; }
    }

    public IntList()
    {
        _items = new int[16];
    }

    public int Add(int value)
    {
        if (_count == _items.Length)
        {
            int[] larger = new int[_count * 2];
            Array.Copy(_items, 0, larger, 0, _count);
            _items = larger;
        }
        _items[_count] = value;
        return _count++;
    }

    public int[] ToArray()
    {
        int[] result = new int[_count];
        Array.Copy(_items, 0, result, 0, _count);
        return result;
    }
}
