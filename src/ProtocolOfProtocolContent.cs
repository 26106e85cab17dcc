/*
 * Wrapper whose data carries pass-through content, token, user id, protocol version and a key
 * separate from the base key.
 */
using System.Collections.Generic;

public class Protocol_10 : BaseProtocolContent{
	public Protocol_10_Content data;
}

public class Protocol_10_Content{
    public Dictionary<string, string> content;//透传内容
    public string token;
    public int userId;
    public int protocolVer;//协议版本
    public int key;//约定码

}
