/*
 * Declares interfaces only, with no implementation: a release hook, a forward cursor, and a
 * serial-port contract whose settings use the System.IO.Ports StopBits and Parity types and whose
 * other members open, listen on, close, read from and write to the port.
 */
using System;
using System.IO.Ports;

internal interface IReleasable
{
	void Release();
}
internal interface IEntryCursor
{
	/// <summary>
	/// StringLookup's key setup calls this in a loop, reading each item until it returns false,
	/// then calls Release in a finally block.
	/// </summary>
	bool MoveNext();

	object GetCurrent();

	void Reset();
}
public interface ISerialPort : IDisposable
{
	string GetPortName();

	void SetPortName(string portName);

	int GetBaudRate();

	void SetBaudRate(int baudRate);

	StopBits GetStopBits();

	void SetStopBits(StopBits stopBits);

	Parity GetParity();

	void SetParity(Parity parity);

	int GetDataBits();

	void SetDataBits(int dataBits);

	bool GetDtrEnable();

	void SetDtrEnable(bool enabled);

	int GetReadTimeout();

	void SetReadTimeout(int timeout);

	int GetWriteTimeout();

	void SetWriteTimeout(int timeout);

	bool IsOpen();

	bool IsListening();

	bool IsConnected();

	void Open2();

	void Close2();

	void Listen();

	void Close();

	int ReadBytes(byte[] buffer, int offset, int count);

	int ReadSingleByte();

	void WriteBytes(byte[] buffer, int offset, int count);

	void WriteLine(string text);
}
