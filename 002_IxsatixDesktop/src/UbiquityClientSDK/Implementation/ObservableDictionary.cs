using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

/// <summary>
/// A dictionary that reports added and removed entries.
/// </summary>
internal sealed class ObservableDictionary<TKey, TValue> : INotifyCollectionChanged, IEnumerable<KeyValuePair<TKey, TValue>>
{
	readonly Dictionary<TKey, TValue> items;

	public ObservableDictionary(IEqualityComparer<TKey> comparer)
	{
		items = new Dictionary<TKey, TValue>(comparer);
	}

	public event NotifyCollectionChangedEventHandler CollectionChanged;

	public IEnumerable<TValue> Values => items.Values;

	public TValue this[TKey key]
	{
		get => items[key];
		set
		{
			if (items.TryGetValue(key, out TValue old))
			{
				items[key] = value;
				CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
					new KeyValuePair<TKey, TValue>(key, value), new KeyValuePair<TKey, TValue>(key, old)));
			}
			else
			{
				items[key] = value;
				CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add,
					new KeyValuePair<TKey, TValue>(key, value)));
			}
		}
	}

	public bool TryGetValue(TKey key, out TValue value)
	{
		return items.TryGetValue(key, out value);
	}

	public bool Remove(TKey key)
	{
		if (!items.Remove(key, out TValue old))
		{
			return false;
		}
		CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
			new KeyValuePair<TKey, TValue>(key, old)));
		return true;
	}

	public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
	{
		return items.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
