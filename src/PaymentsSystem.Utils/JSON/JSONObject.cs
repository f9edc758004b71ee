/*
 * Gives subclasses ToJSON, which serialises the runtime instance with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace PaymentsSystem.Utils.JSON
{
    public abstract class JSONObject<T>
    {
        public string ToJSON()
        {
            return JsonConvert.SerializeObject(this);
        }

        protected abstract void DeserialisationFailure(string source);
    }
}
