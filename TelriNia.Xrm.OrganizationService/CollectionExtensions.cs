/*
 * Extension methods give an ObservableCollection of key/value pairs dictionary-like access by a
 * linear scan, matching keys with Equals and using the first match. SetItem replaces a matching
 * pair or appends one, and ContainsKey delegates to TryGetValue.
 */
namespace TelriNia.Xrm.OrganizationService {
    
    public static class CollectionExtensions  {

        public static T GetItem<TKey, T>(this System.Collections.ObjectModel.ObservableCollection<KeyValuePair<TKey, T>> collection, TKey key)
        {
            foreach (KeyValuePair<TKey, T> kvp in collection)
            {
                if (kvp.Key.Equals(key)) {
                    return kvp.Value;
                }
            }
            // A missing key and a stored default value both yield default(T); TryGetValue tells
            // them apart.
            return default(T);
        }
        
        public static void SetItem<TKey, T>(this System.Collections.ObjectModel.ObservableCollection<KeyValuePair<TKey, T>> collection, TKey key, T value)
        {
            for (int index = 0; index < collection.Count; index++)
            {
                KeyValuePair<TKey, T> kvp = collection[index];
                if (kvp.Key.Equals(key)) {
                    // Writing by index keeps the pair's position, and ObservableCollection raises
                    // a Replace change.
                    collection[index] = new KeyValuePair<TKey,T>(kvp.Key, value);
                    return;
                }
            }

            collection.Add(new KeyValuePair<TKey, T>(key, value));
        }
        
        public static bool TryGetValue<TKey, T>(this System.Collections.ObjectModel.ObservableCollection<KeyValuePair<TKey, T>> collection, TKey key, out T value)
        {
            value = default(T);
            foreach (KeyValuePair<TKey, T> kvp in collection)
            {
                if (kvp.Key.Equals(key))
                {
                    value = kvp.Value;
                    return true;
                }
            }
            return false;
        }
        
        public static bool ContainsKey<TKey, T>(this System.Collections.ObjectModel.ObservableCollection<KeyValuePair<TKey, T>> collection, TKey key)
        {
            T value;
            return TryGetValue(collection, key, out value);
        }
    }
}
