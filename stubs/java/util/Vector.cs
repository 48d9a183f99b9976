// Stand-in for outside code that is not here: written from its callers.
namespace java.util
{
    public class Vector : global::java.util.Vector<object>
    {
        public Vector() { }
    }
    public class Vector<T>
    {
        public void AddElement(T obj) { throw new System.NotImplementedException(); } // GEN
        public T ElementAt(int index) { throw new System.NotImplementedException(); } // GEN
        public int IndexOf(T obj) { throw new System.NotImplementedException(); } // GEN
        public void RemoveAllElements() { throw new System.NotImplementedException(); } // GEN
        public void RemoveElementAt(int index) { throw new System.NotImplementedException(); } // GEN
        public int Size() { throw new System.NotImplementedException(); } // GEN
    }
}
