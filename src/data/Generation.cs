/*
 * Generation record. NAME holds the six display labels.
 */
namespace data
{
    /// <summary>お客さんの世代 (generation.json).</summary>
    public partial class Generation
    {
        public int id_;
        public static string[] NAME = { "子供", "学生", "若者", "大人", "中年", "老人" };
        public string name_;
    }
}
