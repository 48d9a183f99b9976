// Stand-in for java.util.Vector: a growable list (raw Vector holds objects).
namespace java.util
{
    public class Vector : Vector<object>
    {
        public Vector() { }
    }

    /// <summary>
    /// The methods here take no lock, unlike java.util.Vector, whose methods are synchronized. A
    /// bad index throws ArgumentOutOfRangeException from List, not ArrayIndexOutOfBoundsException.
    /// </summary>
    public class Vector<T>
    {
        System.Collections.Generic.List<T> list_ = new System.Collections.Generic.List<T>();

        public void AddElement(T obj)
        {
            list_.Add(obj);
        }

        public T ElementAt(int index)
        {
            return list_[index];
        }

        /// <summary>Equals で最初に一致する位置（無ければ -1）.</summary>
        public int IndexOf(T obj)
        {
            return list_.IndexOf(obj);
        }

        public void RemoveAllElements()
        {
            list_.Clear();
        }

        public void RemoveElementAt(int index)
        {
            list_.RemoveAt(index);
        }

        public int Size()
        {
            return list_.Count;
        }
    }
}
