/*
 * Flattens a dictionary or list into a SerializationInfo as numbered entries and rebuilds it from
 * them. Each collection writes "<name>Count", then "<name>Item<i>" per element, plus
 * "<name>Value<i>" for dictionaries, and a deserialize call must use the same collectionName to
 * read it back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace AC_MiddleTier.Impl {
	internal class SerializerHelper {
		public static void SerializeGenericCollection<TKey,TValue>(SerializationInfo info, StreamingContext context, ref Dictionary<TKey,TValue> genericCollection, string collectionName) {
			int count = genericCollection.Count;
			int currentCount = 0;
			// The count comes first so readers can size the result and know how many entries to
			// fetch; two pairs give Count=2, Item0, Value0, Item1, Value1.
			info.AddValue(collectionName+"Count",count);
			foreach(KeyValuePair<TKey,TValue> item in genericCollection) {
				TValue tValue = item.Value;
				TKey tKey = item.Key;
				info.AddValue(collectionName+"Item"+currentCount.ToString(),tKey);
				info.AddValue(collectionName+"Value"+currentCount.ToString(),tValue);
				currentCount++;
			}
		}
		
		public static Dictionary<TKey,TValue> DeSerializeGenericCollection<TKey,TValue>(SerializationInfo info, StreamingContext context, string collectionName) {
			int count = info.GetInt32(collectionName+"Count");
			Dictionary<TKey,TValue> results = new Dictionary<TKey,TValue>(count);
			for(int k=0;k<count;k++) {
				string keyName = collectionName+"Item"+k.ToString();
				TKey key = (TKey)info.GetValue(keyName, typeof(TKey));
				TValue value = (TValue)info.GetValue(collectionName+"Value"+k.ToString(),typeof(TValue));
				try {
					// Duplicate stored keys make Add throw; the message is traced, then rethrown.
					results.Add(key,value);
				}
				catch(ArgumentException e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
					throw;
				}
			}

			return results;
		}

		public static List<T> DeSerializeGenericCollection<T>(SerializationInfo info, StreamingContext context, string collectionName) {
			int count = info.GetInt32(collectionName+"Count");
			// A stored count of zero yields an empty list.
			List<T> genericList = new List<T>(count);
			for(int k=0;k<count;k++) {
				string fieldName = collectionName+"Item"+k.ToString();
				T item = (T)info.GetValue(fieldName,typeof(T));
				try {
					genericList.Add(item);
				}
				catch {
					throw;
				}
			}
			return genericList;
		}

		
		public static void SerializeGenericCollection<T>(SerializationInfo info, StreamingContext context, ref List<T> genericCollection, string collectionName) {
			int count = genericCollection.Count;
			int currentCount = 0;
			// Lists reuse the Item naming, so one collectionName cannot serve two collections in
			// one SerializationInfo, because AddValue rejects duplicate names.
			info.AddValue(collectionName+"Count",count);
			foreach(T t in genericCollection) {
				string fieldName = collectionName+"Item"+currentCount.ToString();
				info.AddValue(fieldName,t);
				currentCount++;
			}
		}
	}
}
