/*
 * NoSend is declared first, so it is the enum's default value.
 */
namespace SoHuHao
{
	public enum SendState
	{
		NoSend,
		Sending,
		IsSend
	}
}
