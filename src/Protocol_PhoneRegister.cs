/*
    手机号注册
 */
public class Protocol_PhoneRegister : BaseProtocolContent
{
    /// <summary>
    /// Phone registration reply; it reuses the login payload type.
    /// </summary>
    public Protocol_Data_Login data;
}



/*
    登陆数据源
    main、guest 用户登陆返回字段
*/
public class Protocol_Data_Login
{
    /// <summary>
    /// userId is a string here, unlike the int userId in Protocol_10_Content.
    /// </summary>
    public string userId;
    public string token;
    public Protocol_Data_WXInfo wxUserInfo;
    public int cardFlag;//排队签名标记


}
