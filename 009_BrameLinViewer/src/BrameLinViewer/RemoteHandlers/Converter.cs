using Newtonsoft.Json;

namespace BrameLinViewer.RemoteHandlers
{
    /// <summary>
    /// JSON text of the requests and responses exchanged with the remote relay and the REST
    /// service (the same JSON serializer the REST service uses).
    /// </summary>
    public static class Converter
    {
        public static string ToJson<T>(T value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
