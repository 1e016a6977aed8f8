/*
 * Keeps process-wide state in static fields: a view state, data cache and preferences map created
 * on first request and reused after, a lock flag, and client state, auth session and main form
 * references set from outside. The main form drives the ForwardTo* relays and settings
 * persistence, so SetSettingsController must run before those are used.
 */
using System;

using brameLin.utility.config;
using BrameLinViewer.Settings.XML;

#region Service data layout

internal static class AppState
{
	#region Fields

	static readonly string _settingsFileName = TaxInfo.CONST_CURRENT_SETTINGS;
	static RenderingSettingsMap  _preferences;
	static bool                  _locked;
	static ViewState             _viewState;
	static ClientState           _clientState;
	static ChduMessageReader     _authSession;
	static DataCache             _dataCache;
	static MainForm              _settingsController;

	#endregion

	#region Accessors

	internal static ViewState GetViewState()
	{
		if (_viewState == null)
		{
			_viewState = new ViewState();
		}
		return _viewState;
	}

	/// <summary>
	/// The null check runs first, so IsInitialized is never called on a missing session.
	/// </summary>
	public static bool HasActiveSession()
	{
		return ((GetAuthSession() != null) &&
		        (GetAuthSession().IsInitialized()));
	}

	/// <summary>
	/// Lock and Unlock only flip this flag; nothing here acts on it.
	/// </summary>
	public static bool IsLocked()
	{
		return _locked;
	}

	private static void SetLocked(bool value)
	{
		_locked = value;
	}

	internal static ClientState GetClientState()
	{
		return _clientState;
	}

	internal static void SetClientState(ClientState value)
	{
		_clientState = value;
	}

	internal static ChduMessageReader GetAuthSession()
	{
		return _authSession;
	}

	internal static void SetAuthSession(ChduMessageReader value)
	{
		_authSession = value;
	}

	internal static MainForm GetSettingsController()
	{
		return _settingsController;
	}

	internal static void SetSettingsController(MainForm value)
	{
		_settingsController = value;
	}

	internal static DataCache GetDataCache()
	{
		if (_dataCache == null)
		{
			_dataCache = new DataCache();
		}
		return _dataCache;
	}

	private static void SetDataCache(DataCache value)
	{
		_dataCache = value;
	}

	public static string GetSettingsFileName()
	{
		return _settingsFileName;
	}

	public static RenderingSettingsMap GetPreferences()
	{
		if (_preferences == null)
		{
			_preferences = new RenderingSettingsMap();
		}
		return _preferences;
	}

	#endregion

	#region Forwarding to the main form

	/// <summary>
	/// Each relay hands the id to the main form without a null check, so it throws
	/// NullReferenceException if no form is set.
	/// </summary>
	internal static void ForwardToAxv(long id)
	{
		GetSettingsController().axv(id);
	}
	internal static void ForwardToAxw(long id)
	{
		GetSettingsController().axw(id);
	}
	internal static void ForwardToAxx(long id)
	{
		GetSettingsController().axx(id);
	}
	internal static void ForwardToAxu(long id)
	{
		GetSettingsController().axu(id);
	}
	internal static void ForwardToRecord(long id)
	{
		GetSettingsController().ShowBlockView(id);
	}
	public static void ForwardToAxr(long id)
	{
		GetSettingsController().OpenTab(id);
	}
	internal static void ForwardToAxt(long id)
	{
		GetSettingsController().axt(id);
	}

	#endregion

	#region Methods

	public static void Lock()
	{
		SetLocked(true);
	}

	public static void Unlock()
	{
		SetLocked(false);
	}

	#endregion

	#region Service and user data storage

	// Service settings
	public static void SaveSettingsFile(string applPath)
	{
		// The path comes from the caller, not from _settingsFileName. With no form set, null is
		// handed to the XML writer, and any exception from writing is swallowed, so the caller
		// never learns of a failed save.
		ApplicationSettingsSer valSet = null;
		ConfigurableBase appSettCtrl = GetSettingsController();
		if (appSettCtrl != null)
		{
			valSet = appSettCtrl.GetSettings() as ApplicationSettingsSer;
		}
		try
		{
			SettingsFileStore.DumpObjectToXml<ApplicationSettingsSer>(valSet, applPath);
		}
		catch (System.Exception)
		{
		}
	}

	public static void LoadSettingsFile(string applPath)
	{
		// A read error or null result leaves current settings untouched and is not reported;
		// settings are applied only when a form is set.
		ApplicationSettingsSer valSet = null;
		try
		{
			valSet = SettingsFileStore.LoadObjectFormXml<ApplicationSettingsSer>(applPath);
		}
		catch (System.Exception)
		{
		}
		if (valSet != null)
		{
			ConfigurableBase appSettCtrl = GetSettingsController();
			if (appSettCtrl != null)
			{
				appSettCtrl.ApplySettings(valSet);
			}
		}
	}

	#endregion
}

#endregion
