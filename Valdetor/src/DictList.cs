using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valdetor;

/// <summary>
/// First class C#11 extensions allow for static functions to be added to Dictionaries for the desiered indexable behaviour, without this being a C# problem, this is also why it is a class, because extentions of FC are static MONO ONLY! If we are at AOT, we need a class.
/// </summary>
public class DictList<TKey, TValue> : IEnumerable<(TKey, TValue)>
{
    //Construction variables:
    protected Dictionary<TKey, TValue> dict;
    /// <summary>
    /// keys and values are parallel lists in insertion order; index i in both always describes the
    /// same entry, and dict is the source of truth for membership.
    /// </summary>
    protected List<TValue> values;
    protected List<TKey> keys;

    //Accessors
    public Dictionary<TKey, TValue> Dict { get => dict; }
    public List<TKey> Keys { get => keys; }
    public List<TValue> Values { get => values; }

    public (TKey,TValue) At(int index) => (keys[index],values[index]);

    public int Count { get => dict.Count; }

    public DictList()
    {
        dict = new Dictionary<TKey, TValue>();
        values = new List<TValue>();
        keys = new List<TKey>();
    }
    public DictList(int capacity)
    {
        dict = new Dictionary<TKey, TValue>(capacity);
        values = new List<TValue>(capacity);
        keys = new List<TKey>(capacity);
    }
    /// <summary>
    /// dict.Add runs first, so a duplicate key throws before either list is touched; a bad index
    /// throws after dict is already changed.
    /// </summary>
    public void Insert(int index, TKey key, TValue value)
    {
        dict.Add(key, value);
        values.Insert(index, value);
        keys.Insert(index, key);
    }
    //formerly known as "Lower"
    public void Move(TKey key, int newIndx)
    {                                  //If it doesnt exist we arent modifying the dict, which is really just the added value for the search time
        if (!dict.ContainsKey(key)) return;
        // The key's position is found by a linear O(n) scan; the dictionary holds only values, not
        // positions.
        var indx = keys.IndexOf(key);  //We gotta use this isnce our dict values only store the values, not on wheter they are ordered or not
        if (indx == -1 || indx == newIndx) return;
        TValue val = dict[key];         //but we gotta keep the value so we can re-append it.
        // Removing first shifts later indices down by one, so newIndx is read against the list
        // without the key, from 0 to Count-1.
        keys.RemoveAt(indx);            //Remove all entries in the keys and values list at the index
        values.RemoveAt(indx);
        keys.Insert(newIndx, key);      //And then readd them at the index we wish they were so that they are before the guy they are intentionally leapfrogging (we dont want insert to behid to make sure we actually exchange positions and push the rest back instead (it is ok anyway for us)
        values.Insert(newIndx, val);
    }
    public void SwapAt(int i, int j)
    {
        // Only the lists are swapped; dict needs no change because it does not store positions.
        if(i==j) return;
        (keys[i],keys[j])=(keys[j],keys[i]);
        (values[i],values[j])=(values[j],values[i]);
    }
    public void SetAt(int index, TValue value)
    {
        // keys[index] throws on a bad index before dict is written.
        dict[keys[index]] = value; values[index] = value;
    }
    public bool RemoveAt(int index)
    {
        if (index < 0 || index >= keys.Count)
            return false;

        var k = keys[index];
        dict.Remove(k);
        values.RemoveAt(index);
        keys.RemoveAt(index);
        return true;
    }
    public bool TryGetValue(TKey key, out TValue value)
    {
        return dict.TryGetValue(key, out value);
    }
    public TValue GetValueOrDefault(TKey key)
    {
        if (!dict.TryGetValue(key, out var value))
            return default;
        return value;
    }
    public bool ContainsKey(TKey key)
    {
        return dict.ContainsKey(key);
    }
    public bool ContainsValue(TValue v){
        return dict.ContainsValue(v);
    }

    public void Add(TKey key, TValue value)
    {
        dict.Add(key, value);
        values.Add(value);
        keys.Add(key);
    }

    public bool Remove(TKey key)
    {
        if (dict.TryGetValue(key, out TValue value))
        {
            // Removal is O(n), both to find the position and to shift the lists.
            dict.Remove(key); int indx = keys.IndexOf(key); keys.RemoveAt(indx); values.RemoveAt(indx);
            return true;
        }
        return false;
    }
    public void Clear()
    {
        dict.Clear(); values.Clear(); keys.Clear();
    }

    public IEnumerator<(TKey, TValue)> GetEnumerator()
    {
        for (int i = 0; i < keys.Count; i++)
            yield return (keys[i], values[i]);
    }
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    public void Foreach(Action<TKey,TValue,int> action)
    {
        int j=keys.Count;
        for (int i=0; i < j; i++)
            action(keys[i], values[i], i);
    }
    public void ForRev(Action<TKey,TValue,int> action)
    {
        for(int i=keys.Count-1; i >= 0; i--)
            action(keys[i], values[i], i);
    }

    /// <summary>
    /// A missing key throws KeyNotFoundException from the dictionary.
    /// </summary>
    public TValue this[TKey key] { get { return dict[key]; } }
    public TValue ElementAt(int index)
    {
        return values[index];
    }
    /// <summary>
    /// Sets the value stored under the key, optionally adding the key at the end if it is missing.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <param name="addIfMissing"></param>
    /// <returns>The index of the key, or -1 if it was not found and not added.</returns>
    public int Set(TKey key, TValue value, bool addIfMissing=false)
    {
        if(dict.ContainsKey(key)) {
            dict[key]=value;
            // Updating an existing key costs O(n) for the IndexOf scan.
            int indx=keys.IndexOf(key);
            if(indx!=-1) values[indx]=value;
            return indx;
        }
        if (addIfMissing)
        { Add(key, value); return keys.Count-1; }
        return -1;
    }
}
