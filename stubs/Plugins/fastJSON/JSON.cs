// Stand-in for fastJSON's JSON class: Parse gives Dictionary<string,object>, List<object>, long, double, string and bool values.
namespace fastJSON
{
    public static class JSON
    {
        public static object Parse(string json) => JsonValues.Parse(json);
    }
}
