/// <summary>
/// Singleton flag that AppSta sets when the game goes to the background.
/// </summary>
public class AppStaData : Singleton<AppStaData>
{
    //进入过后台 之后的200协议只取离线数据
    public bool isPauseSta = false;
}
