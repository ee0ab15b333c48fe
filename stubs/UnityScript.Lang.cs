// Stand-in for UnityScript.Lang.Array: a list of objects that grows when an index past its end is set.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();

        public Array(int length)
        {
            for (int i = 0; i < length; i++) items.Add(null);
        }

        public object this[int index]
        {
            get => items[index];
            set
            {
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }
    }
}
