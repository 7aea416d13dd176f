/*
 * Mutable pairing of a string key with a JsonData value; both parts can be replaced after
 * construction through the properties.
 */
namespace LitJson
{
	public class JsonKeyValuePair {
		private JsonData data;
		private string key;

		public JsonKeyValuePair (string key, JsonData data) {
			this.key = key;
			this.data = data;
		}

		public JsonData Value {
			get {
				return this.data;
			}
			set {
				this.data = value;
			}
		}

		public string Key {
			get {
				return this.key;
			}
			set {
				this.key = value;
			}
		}
	}
}
