// Stand-in for fastJSON (not served by any registry): JSON.ToObject<T>, handed on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace fastJSON
{
    public static class JSON
    {
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
