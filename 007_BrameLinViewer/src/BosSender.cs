/*
 * Sends registration and data requests to a remote service through a Talterix.BosConnector. The
 * two stored-data methods read the register key and serial number from the session's CHDU driver
 * and pass them on as user name and password. Each send builds a new connector and turns on user
 * validation only when a user name is given. It stamps the connector with the machine name, a
 * looked-up string and this program's file version, then posts one set-data request. State codes
 * -401 and -403 always throw; other nonzero codes throw only from SendDataRequest.
 */
using System;
using System.Diagnostics;
using System.Reflection;

static class BosSender
{
    #region Private Methods

    /// <summary>
    /// Reads the file version from the version resource of the assembly file that holds this code;
    /// it becomes the third SetBID value.
    /// </summary>
    private static string GetProgramVersion ()
    {
        return FileVersionInfo.GetVersionInfo (Assembly.GetExecutingAssembly ().Location).FileVersion;
    }

    #endregion Private Methods

    #region Internal and Public Methods

    internal static SiteResponse SendStoredInfo (BramelinSession session)
    {
        BramelinDrv.CHDU.ChduStoredInfo MyRi = session.GetChduDriver ().GetChduStoredInfo ();
        BramelinDrvAPI.BramelinInfoStatus MyStatus = session.BramelinDriver.BramelinInfo ();
        // Dic and dkp come from the live driver status, while the credentials come from the stored
        // CHDU info.
        return SendRegistration (MyRi.RegisterKey, MyRi.SerialNumber, MyStatus.Dic, MyStatus.Dkp);
    }

    internal static SiteResponse SendRegistration (string userName, string password, string dic, string dkp)
    {
        Talterix.BosConnector MyConnector = new Talterix.BosConnector (StringResources.Lookup (1497171626));

        // With a null or empty user name the connector keeps whatever authentication it starts
        // with, and no password is sent.
        if (!string.IsNullOrEmpty (userName))
        {
            MyConnector.AuthMethod = Talterix.BosConnector.BosAuthMethod.ValidateUser;
            MyConnector.UserName = userName;
            MyConnector.Password = password;
        }

        MyConnector.SetBID (Environment.MachineName, StringResources.Lookup (1497171654), BosSender.GetProgramVersion ());

        Talterix.BosConnector.BosSetDataRequest MyRequest = new Talterix.BosConnector.BosSetDataRequest (StringResources.Lookup (1497171702));

        // Empty dic or dkp values are left out of the request rather than sent empty.
        if (!string.IsNullOrEmpty (dic))
        {
            MyRequest.Values.Add (StringResources.Lookup (1497171473), dic);
        }
        if (!string.IsNullOrEmpty (dkp))
        {
            MyRequest.Values.Add (StringResources.Lookup (1497171471), dkp);
        }

        Talterix.BosConnector.BosSetDataResponse MyResponse = MyConnector.SetData (MyRequest);
        if (MyResponse.StateCode != 0)
        {
            // Any other nonzero code falls through and reaches the caller inside the SiteResponse,
            // not as an exception.
            if ((MyResponse.StateCode == -401) || (MyResponse.StateCode == -403))
            {
                throw new BramelinDrvAPI.BramelinDrvSvcException (StringResources.Lookup (1497171461));
            }
        }

        return new SiteResponse (MyResponse);
    }

    internal static Talterix.BosConnector.BosSetDataResponse SendStoredData (BramelinSession session, string taxPayerID, string date, string ssn)
    {
        BramelinDrv.CHDU.ChduStoredInfo MyRi = session.GetChduDriver ().GetChduStoredInfo ();
        return SendDataRequest (MyRi.RegisterKey, MyRi.SerialNumber, taxPayerID, date, ssn);
    }

    internal static Talterix.BosConnector.BosSetDataResponse SendDataRequest (string userName, string password, string taxPayerID, string date, string ssn)
    {
        Talterix.BosConnector MyConnector = new Talterix.BosConnector (StringResources.Lookup (1497171626));

        if (!string.IsNullOrEmpty (userName))
        {
            MyConnector.AuthMethod = Talterix.BosConnector.BosAuthMethod.ValidateUser;
            MyConnector.UserName = userName;
            MyConnector.Password = password;
        }

        MyConnector.SetBID (Environment.MachineName, StringResources.Lookup (1497171654), BosSender.GetProgramVersion ());

        Talterix.BosConnector.BosDataRequest MyRequest;

        MyRequest = new Talterix.BosConnector.BosSetDataRequest (StringResources.Lookup (1497171356));

        // All four values are added even when null or empty; the fourth is a fixed looked-up pair.
        MyRequest.Values.Add (StringResources.Lookup (1497171331), taxPayerID);
        MyRequest.Values.Add (StringResources.Lookup (1497171386), date);
        MyRequest.Values.Add (StringResources.Lookup (1497171380), ssn);
        MyRequest.Values.Add (StringResources.Lookup (1497171361), StringResources.Lookup (1497171422));

        Talterix.BosConnector.BosSetDataResponse MyResponse = MyConnector.SetData (MyRequest);
        if (MyResponse.StateCode != 0)
        {
            if ((MyResponse.StateCode == -401) || (MyResponse.StateCode == -403))
            {
                throw new BramelinDrvAPI.BramelinDrvSvcException (StringResources.Lookup (1497171461));
            }
            else
            {
                // For state -5 the message is "-5", then a looked-up separator, then the
                // response's Message.
                throw new BramelinDrvAPI.BramelinDrvSvcException (MyResponse.StateCode.ToString () + StringResources.Lookup (1497171414) + MyResponse.Message);
            }
        }

        return MyResponse;
    }

    #endregion Internal and Public Methods
}
