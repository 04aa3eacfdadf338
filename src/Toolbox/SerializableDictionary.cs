/*
 * Holds key-value pairs in a list Unity can serialize and builds a Dictionary from it on first
 * access.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Toolbox
{
	[System.Serializable]
	public class SerializableDictionary<TKey, TValue>
	{
		[System.Serializable]
		private struct SerializableKeyValuePair<K, V>
		{
			public K Key;

			public V Value;
		}

		[SerializeField]
		private List<SerializableKeyValuePair<TKey, TValue>> list;

		private Dictionary<TKey, TValue> dictionary;

		public Dictionary<TKey, TValue> Dictionary
		{
			get
			{
				// Built once, so later list changes aren't seen, and a duplicate key in list makes
				// Add throw.
				if (dictionary == null)
				{
					dictionary = new Dictionary<TKey, TValue>();
					foreach (SerializableKeyValuePair<TKey, TValue> item in list)
					{
						dictionary.Add(item.Key, item.Value);
					}
				}
				return dictionary;
			}
			set
			{
				dictionary = value;
			}
		}
	}
}
