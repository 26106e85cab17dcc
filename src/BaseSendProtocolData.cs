/*
 * Base for outgoing payloads; encode serialises the whole object with LitJson.
 */
using LitJson;


public class BaseSendProtocolData {

	public BaseSendProtocolData() {

	}

	public virtual string encode() {
		return JsonMapper.ToJson(this);
	}
}
