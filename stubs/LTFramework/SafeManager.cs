// Stand-in for outside code that is not here: written from its callers.
namespace LTFramework
{
    public class SafeManager
    {
        public static global::LTFramework.SafeManager Instance { get; set; }
        public void PostCheckName(string name, System.Action<int, global::LTFramework.SafeManager.ReturnJsonObject> callback) { throw new System.NotImplementedException(); } // GEN
        public class ReturnJsonObject
        {
            public global::LTFramework.SafeManager.ReturnJsonObject.ResultData data;
            public int status;
            public class ResultData
            {
                public int code;
                public string text;
            }
        }
    }
}
