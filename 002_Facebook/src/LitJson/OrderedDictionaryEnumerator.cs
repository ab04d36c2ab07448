/*
 * Lets a typed enumerator over string-keyed JsonData pairs be used through the non-generic
 * IDictionaryEnumerator interface. Every property reads the wrapped enumerator's current pair, and
 * MoveNext and Reset pass straight through to it, so iteration order and validity are whatever the
 * wrapped enumerator provides.
 */
using System.Collections;
using System.Collections.Generic;

namespace LitJson
{
    internal class OrderedDictionaryEnumerator : IEnumerator,
                                                IDictionaryEnumerator
    {

        IEnumerator<KeyValuePair<string, JsonData>> list_enumerator;


        public object Current {
            // Non-generic foreach over this enumerator therefore yields boxed DictionaryEntry
            // values, not KeyValuePair values.
            get { return Entry; }
        }

        public DictionaryEntry Entry {
            get {
                KeyValuePair<string, JsonData> curr = list_enumerator.Current;
                // A new DictionaryEntry is built on every read.
                return new DictionaryEntry (curr.Key, curr.Value);
            }
        }

        public object Key {
            get { return list_enumerator.Current.Key; }
        }

        public object Value {
            get { return list_enumerator.Current.Value; }
        }


        public OrderedDictionaryEnumerator (
            IEnumerator<KeyValuePair<string, JsonData>> enumerator)
        {
            list_enumerator = enumerator;
        }


        public bool MoveNext ()
        {
            return list_enumerator.MoveNext ();
        }

        public void Reset ()
        {
            list_enumerator.Reset ();
        }
    }
}
