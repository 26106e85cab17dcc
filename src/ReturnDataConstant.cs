/// <summary>
/// Integer result and error codes. 1 and 0 mean success and failure, the 1000s are ad failures and
/// the 2000s are refused animal purchases. FAIL and NOT_ERROR_CODE are both 0.
/// </summary>
public class ReturnDataConstant
{
	public const int SUCCESS = 1;

	public const int FAIL = 0;

	public const int NOT_ERROR_CODE = 0;

	public const int ERROR_CODE_UNHEARD = 1;

	public const int FT_AD_COUNT_OUT = 1000;
    public const int FT_AD_NOT_PREPARE = 1001;
	public const int ERROR_CODE_BUY_ANI_NO_POSITION = 2000;

	public const int ERROR_CODE_BUY_ANI_NO_ANIMAL = 2001;

	public const int ERROR_CODE_BUY_ANI_CAN_NOT_BUY = 2002;

	public const int ERROR_CODE_BUY_ANI_NOT_ENOUGH_CAT = 2003;

	public const int ERROR_CODE_BUY_ANI_NOT_ENOUGH_GOLD = 2004;
}
