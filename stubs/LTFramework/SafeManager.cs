// Stand-in for the publisher's name-check service (not here, no network): every name is answered as accepted unchanged.
namespace LTFramework
{
    public class SafeManager
    {
        public static SafeManager Instance { get; set; } = new SafeManager();

        /// <summary>名前の確認結果を callback に渡す（HTTP 200, status 0, data.code 1 = そのまま使える）.</summary>
        public void PostCheckName(string name, System.Action<int, ReturnJsonObject> callback)
        {
            ReturnJsonObject json = new ReturnJsonObject();
            json.status = 0;
            json.data = new ReturnJsonObject.ResultData();
            json.data.code = 1;
            json.data.text = name;
            callback(200, json);
        }

        public class ReturnJsonObject
        {
            public ResultData data;
            public int status;
            public class ResultData
            {
                public int code;
                public string text;
            }
        }
    }
}
