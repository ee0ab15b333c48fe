// Stand-in for UnityScript.Lang.Array: a list of objects of the length it is made with.
namespace UnityScript.Lang
{
    public class Array
    {
        readonly object[] items;

        public Array(int length)
        {
            items = new object[length];
        }

        public object this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }
    }
}
