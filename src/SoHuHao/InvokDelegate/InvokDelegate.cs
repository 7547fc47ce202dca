/*
 * Declares callback shapes that carry strings, Log entries, flags, send counts and progress
 * values, along with parameterless notifications and getters that return a ChanPin either by index
 * or with no arguments.
 */
namespace SoHuHao.InvokDelegate
{
	public delegate void StringHandler(string str);

	public delegate void OutLogHandler(Log log);

	public delegate void ErrorProcHandler(string str);

	public delegate void SwitchHandler(bool flag);

	public delegate void FreshStateHandler(int totalCount, int sendCount);

	public delegate void SetProcessValueHandler(int value, int maxValue, string str);

	public delegate void BooleanHandler(bool enable);

	public delegate void SaveDataHandler();

	public delegate ChanPin GetChanPinFromItemHandler(int idx);

	public delegate ChanPin GetChanPinHandler();

	public delegate void WaitHandler();

	public delegate void CompleteHandler();
}
