/// <summary>
/// One notice of the login reply (4002), passed on to NoticeData.AddNotice.
/// </summary>
public class CRemoteNoticeData_S
{
	public string title = "";
	public string decription = "";
	public string date = "";
}
