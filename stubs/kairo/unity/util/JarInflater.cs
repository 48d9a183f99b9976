// Stand-in for the framework's packaged-resource reader (kairo.unity.util.JarInflater); reads files under AppContext.BaseDirectory/res.
namespace kairo.unity.util
{
    public class JarInflater
    {
        static string PathOf(string name)
        {
            return System.IO.Path.Combine(System.AppContext.BaseDirectory, "res", name);
        }

        /// <summary>ファイルの中身.</summary>
        public byte[] GetData(string name)
        {
            return System.IO.File.ReadAllBytes(PathOf(name));
        }

        /// <summary>ファイルのサイズ（無ければ -1）.</summary>
        public int GetSize(string name)
        {
            System.IO.FileInfo info = new System.IO.FileInfo(PathOf(name));
            return info.Exists ? (int)info.Length : -1;
        }
    }
}
