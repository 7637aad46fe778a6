/// <summary>
/// One mail of the gift list reply (4017): handle, remaining time, LetterTable id and rank value.
/// </summary>
public class CRemoteGiftData_S
{
	public int id;
	public int time;
	public int gift_id;
	public int rank_value;
}
