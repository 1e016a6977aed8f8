/*
 * Holds the outcome of a driver initialization as a flag, an error code, a warning code and a
 * message, each behind a getter and setter pair. The default constructor describes success, with
 * zero codes and an empty message. The other constructor copies the four matching fields from a
 * BramelinDrvAPIInitResult.
 */
using BramelinDrvAPI;

internal sealed class InitResultStatus
{
	public InitResultStatus()
	{
		this.SetOk(true);
		this.SetErrorCode(0);
		this.SetWarningCode(0);
		this.SetMessage(string.Empty);
	}

	public InitResultStatus(BramelinDrvAPIInitResult bramelinDrvApiInitResult)
	{
		this.SetOk(bramelinDrvApiInitResult.OK);
		this.SetErrorCode(bramelinDrvApiInitResult.ErrorCode);
		this.SetWarningCode(bramelinDrvApiInitResult.WarningCode);
		this.SetMessage(bramelinDrvApiInitResult.Message);
	}

	public bool IsOk()
	{
		return this.isOk;
	}

	public void SetOk(bool value)
	{
		this.isOk = value;
	}

	public int GetErrorCode()
	{
		return this.errorCode;
	}

	public void SetErrorCode(int value)
	{
		this.errorCode = value;
	}

	public int GetWarningCode()
	{
		return this.warningCode;
	}

	public void SetWarningCode(int value)
	{
		this.warningCode = value;
	}

	public string GetMessage()
	{
		return this.message;
	}

	public void SetMessage(string value)
	{
		this.message = value;
	}

	private bool isOk;

	private int errorCode;

	private int warningCode;

	private string message;
}
