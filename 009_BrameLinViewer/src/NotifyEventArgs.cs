using System;

//---------------------------------------------------------------------
/// <summary>
/// Ereignisdaten für Benachrichtigungen.
/// </summary>
public sealed class NotifyEventArgs : System.EventArgs
{
    #region Internal properties

    //---------------------------------------------------------------------
    /// <summary>
    /// Quelle.
    /// </summary>
    private string source;
    //---------------------------------------------------------------------
    /// <summary>
    /// Anzahl.
    /// </summary>
    private int count;
    //---------------------------------------------------------------------
    /// <summary>
    /// Ziel.
    /// </summary>
    private string target;

    #endregion
    #region Constructor

    //---------------------------------------------------------------------
    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="text">Quelle und Ziel.</param>
    /// <param name="zifo">Anzahl.</param>
    public NotifyEventArgs(string text, int zifo)
    {
        // Source and target both start as the same text; only the target can be changed later.
        SetSource(text);
        SetCount(zifo);
        SetTarget(text);
    }
    #endregion
    #region Public properties

    //---------------------------------------------------------------------
    /// <summary>
    /// Übergibt die Quelle.
    /// </summary>
    /// <returns>(string)Wert.</returns>
    public string GetSource()
    {
        return source;
    }
    //---------------------------------------------------------------------
    /// <summary>
    /// Setzt die Quelle.
    /// </summary>
    /// <param name="_dsm">(string)Wert.</param>
    private void SetSource(string _dsm)
    {
        // Private, so the source stays as set by the constructor.
        source = _dsm;
    }
    #endregion
    #region int Count

    //---------------------------------------------------------------------
    /// <summary>
    /// Übergibt die Anzahl.
    /// </summary>
    /// <returns>(int)Wert.</returns>
    public int GetCount()
    {
        return count;
    }
    //---------------------------------------------------------------------
    /// <summary>
    /// Setzt die Anzahl.
    /// </summary>
    /// <param name="_dsm">(int)Wert.</param>
    private void SetCount(int _dsm)
    {
        // Private, so the count stays as set by the constructor.
        count = _dsm;
    }
    #endregion
    #region string Target

	//---------------------------------------------------------------------
	/// <summary>
	/// Übergibt das Ziel.
	/// </summary>
	/// <returns>(string)Wert.</returns>
	public string GetTarget()
	{
		return target;
	}
	//---------------------------------------------------------------------
	/// <summary>
	/// Setzt das Ziel.
	/// </summary>
	/// <param name="_dsm">(string)Wert.</param>
	public void SetTarget(string _dsm)
	{
		// Public, unlike the other setters, so a handler can replace the target after
		// construction.
		target = _dsm;
	}
	#endregion
}
