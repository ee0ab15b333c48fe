// Stand-in for UnityScript.Lang.Array: a list of objects of the length it is made with.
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
            set => items[index] = value;
        }
    }
}
