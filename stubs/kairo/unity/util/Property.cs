// Stand-in for the framework's save file (kairo.unity.util.Property): a binary file NAME.dat in Property.directory_.
namespace kairo.unity.util
{
    public class Property : PropertyBase
    {
        /// <summary>保存先のフォルダ（起動時に設定される）.</summary>
        public static string directory_ = System.IO.Path.Combine(System.AppContext.BaseDirectory, "save");

        public int[] ints;
        public long[] lngs;
        public string[] strs;

        string name_;

        public Property(string name)
        {
            name_ = name;
            SetSize(0, 0, 0, 0);
        }

        /// <summary>各データの個数を決める（中身は 0 / null / 空の配列）.</summary>
        public void SetSize(int intNum, int lngNum, int strNum, int binNum)
        {
            ints = new int[intNum];
            lngs = new long[lngNum];
            strs = new string[strNum];
            bins = new byte[binNum][];
            for (int i = 0; i < binNum; i++)
            {
                bins[i] = new byte[0];
            }
        }

        string GetPath()
        {
            return System.IO.Path.Combine(directory_, name_ + ".dat");
        }

        public bool Exists()
        {
            return System.IO.File.Exists(GetPath());
        }

        public void Delete()
        {
            System.IO.File.Delete(GetPath());
        }

        /// <summary>ファイルから読み込む（ファイルが無ければ false）.</summary>
        public bool Load()
        {
            if (!Exists())
            {
                return false;
            }
            using (System.IO.BinaryReader r = new System.IO.BinaryReader(System.IO.File.OpenRead(GetPath())))
            {
                ints = new int[r.ReadInt32()];
                for (int i = 0; i < ints.Length; i++)
                {
                    ints[i] = r.ReadInt32();
                }
                lngs = new long[r.ReadInt32()];
                for (int i = 0; i < lngs.Length; i++)
                {
                    lngs[i] = r.ReadInt64();
                }
                strs = new string[r.ReadInt32()];
                for (int i = 0; i < strs.Length; i++)
                {
                    strs[i] = r.ReadBoolean() ? r.ReadString() : null;
                }
                bins = new byte[r.ReadInt32()][];
                for (int i = 0; i < bins.Length; i++)
                {
                    int length = r.ReadInt32();
                    bins[i] = length < 0 ? null : r.ReadBytes(length);
                }
            }
            return true;
        }

        /// <summary>ファイルに書き込む（フォルダが無ければ作る）.</summary>
        public void Save()
        {
            System.IO.Directory.CreateDirectory(directory_);
            using (System.IO.BinaryWriter w = new System.IO.BinaryWriter(System.IO.File.Create(GetPath())))
            {
                w.Write(ints.Length);
                foreach (int v in ints)
                {
                    w.Write(v);
                }
                w.Write(lngs.Length);
                foreach (long v in lngs)
                {
                    w.Write(v);
                }
                w.Write(strs.Length);
                foreach (string s in strs)
                {
                    w.Write(s != null);
                    if (s != null)
                    {
                        w.Write(s);
                    }
                }
                w.Write(bins.Length);
                foreach (byte[] b in bins)
                {
                    w.Write(b == null ? -1 : b.Length);
                    if (b != null)
                    {
                        w.Write(b);
                    }
                }
            }
        }
    }
}
