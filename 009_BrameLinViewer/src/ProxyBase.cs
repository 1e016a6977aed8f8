/*
 * Stores a form, a message reader and a client state given at construction, and forwards connect,
 * open and reset requests to the form. Subclasses can override any of the three forwarding methods
 * to change or extend that behaviour.
 */
using System.Windows.Forms;
using BramelinDrv;
using System.Net.Sockets;

internal abstract class ProxyBase
{
    /// <summary>
    /// These fields are assigned only by the constructor through private setters, so the references
    /// stay fixed for the object's lifetime.
    /// </summary>
    private MainForm m_widgetMain;
    private ChduMessageReader m_netExchange;
    private ClientState m_bscKompl;

    public ProxyBase(MainForm mainForm, ChduMessageReader netExchange, ClientState bscKompl)
    {
        this.SetState(bscKompl);
        this.SetMessage(netExchange);
        this.SetChannel(mainForm);
    }


    internal ClientState GetState()
    {
        return m_bscKompl;
    }

    private void SetState(ClientState value)
    {
        m_bscKompl = value;
    }

    public ChduMessageReader GetMessage()
    {
        return m_netExchange;
    }

    private void SetMessage(ChduMessageReader value)
    {
        m_netExchange = value;
    }

    public MainForm GetChannel()
    {
        return m_widgetMain;
    }

    private void SetChannel(MainForm value)
    {
        m_widgetMain = value;
    }

    public virtual void SendRequest(ClientState messageToSend)
	{
		this.GetChannel().ConnectAsync(messageToSend);
	}

    /// <summary>
    /// The ref arguments are handed straight to the form, so anything it assigns to them reaches
    /// this method's caller.
    /// </summary>
    public virtual void TransmitPayload(ref ChduMessageReader netExchange, ref ClientState bscKompl, bool outgoingHandshake)
	{
		this.GetChannel().OpenConnection(ref netExchange, ref bscKompl, outgoingHandshake);
	}

	public virtual void FlushChannel()
	{
        this.GetChannel().ResetConnection();
	}
}
