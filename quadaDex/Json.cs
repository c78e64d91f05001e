using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace quadaDex
{
    /// <summary>
    /// 简单的Json对象读写，无效或空文本时为空对象
    /// </summary>
    public class Json
    {
        /// <summary>
        /// Never null after construction; every failure path ends with an empty object.
        /// </summary>
        private readonly JObject obj;

        public Json(string text)
        {
            try
            {
                // Valid JSON that is not an object, such as an array, also throws a JsonException
                // and yields the empty object.
                obj = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
            }
            catch (JsonException)
            {
                obj = new JObject();
            }
        }

        /// <summary>
        /// 添加或替换一个值
        /// </summary>
        public void Add(string name, object value)
        {
            // A null value is stored as an explicit JSON null, which GetJsonValue reads back as
            // defValue.
            obj[name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
        }

        /// <summary>
        /// 读取一个值，没有或类型不符时返回defValue
        /// </summary>
        public T GetJsonValue<T>(string name, T defValue)
        {
            JToken token = obj[name];
            if (token == null || token.Type == JTokenType.Null) return defValue;
            try
            {
                return token.ToObject<T>();
            }
            catch (System.Exception)
            {
                return defValue;
            }
        }

        public string Text
        {
            get { return obj.ToString(Formatting.None); }
        }
    }
}
