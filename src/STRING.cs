/// <summary>
/// String ids of the stringtable, passed as they are to StringMng.Get(int, ...).
/// </summary>
public class STRING
{
	// Record (RecordUI) item names
	public const int NATION = 1086;
	public const int LOGIN_SERVER = 1087;
	public const int USER_ID = 1088;
	public const int RANK = 1089;
	public const int BATTLE_RANK = 1090;
	public const int BATTLE_POINT = 1091;
	public const int BATTLE_COUNT = 1092;
	public const int WIN_COUNT = 1093;
	public const int WIN_RATE = 1094;
	public const int B_WIN = 1095;
	public const int TIMEATTACK_BEST = 1096;
	public const int RMB_RECORD = 1097;
	public const int MAX_GET_CASH = 1098;
	public const int TITLE_TOTAL_STATUS_POINT = 1099;

	// Result screen
	public const int WL_REVIEW = 1100;
	public const int WL_CAMPAIGNCLEAR = 1103;
	public const int RESULT_POINT_MSG = 1106;

	// In-app purchase not completed
	public const int PURCHASE_FAIL = 1113;

	// Server reply messages
	public class ID
	{
		public const int ST_CampaignStartErr = 1107;
		public const int ST_Follow_Not_Exist = 1109;	// %s: name
		public const int ST_Common_Err_Code = 1110;
		public const int ST_Follow_Full = 1118;
		public const int ST_DuplicateName = 1119;
		public const int ST_Follow_Exist = 1068;		// %s: name
		public const int ST_MiniGameErr = 1135;			// %s: time left
	}
}
