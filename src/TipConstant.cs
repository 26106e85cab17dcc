//提示文字
public class TipConstant
{
    //微信登录失败
    public const string GetWXTLoginFaild = "微信登录失败,请重试";
}
