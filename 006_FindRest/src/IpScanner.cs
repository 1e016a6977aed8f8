/*
 * Finds a device on the network by walking a sequence of IP addresses and sending an HTTPS GET to
 * each one. It returns the first address whose JSON reply carries the requested DKP value.
 * FindAliveAddress drives the loop: GetRange picks the address sequence, and QueryOnlineCash makes
 * one request and turns any failure into null. DeSerializeJson maps the reply body onto
 * BramelinIsAliveResponse and also gives null on failure. Addresses are probed one at a time, so a
 * scan may wait up to one full timeout for each address that does not answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using brameLin.FindRest;

/// <summary>
/// Trieda obsahujuca podporne metody potrebne na hladanie online pokladnic v konkretnej 
/// sieti kde pracuje ekasa
/// </summary>
internal sealed partial class IpScanner
{
    /// <summary>
    /// Metoda ktora nacita zoznam IP adries v konkretnej sieti na zaklade parametra @_IpAddr
    /// </summary>
    /// <returns>IEnumerable<IPAddress> - zoznam zistenych IP adries v sieti</returns>
    private IEnumerable<System.Net.IPAddress> GetRange(string _IpAddr)
    {
        // A null or empty range selects GetRangeAllValues; any other string is handed unchanged to
        // GetRangeByMaskValues.
        if (string.IsNullOrEmpty(_IpAddr))
            return this.GetRangeAllValues();

        return GetRangeByMaskValues(_IpAddr);
    }

    /// <summary>
    /// Nacitaj informacie o online pokladnici na zadanej adrese
    /// </summary>
    /// <param name="_IpAddr">
    /// IPAddress - IP adresa hladanej pokladnice
    /// </param>
    /// <param name="_HttpPort">
    /// Int32 - timeout HTTP poziadavky v ms
    /// </param>
    /// <returns>
    /// Odpoved pokladnice, alebo null ak pokladnica neodpoveda
    /// </returns>
    private brameLin.FindRest.BramelinIsAliveResponse QueryOnlineCash(System.Net.IPAddress _IpAddr, int _HttpPort)
    {
        System.Net.HttpWebRequest _Request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(string.Concat("https://", _IpAddr.ToString(), Constants._PortNumber));

        // do not raise a technical certificate exception for a untrusted certificate
        _Request.ServerCertificateValidationCallback = (sender, cert, chain, ssl) => true;

        // _HttpPort is used as the request timeout in milliseconds, which bounds how long each
        // probe may take.
        _Request.Timeout = _HttpPort;
        _Request.ContentType = Constants._ContentType;
        _Request.Accept = Constants._MediaType;
        _Request.MediaType = Constants._MediaType;
        _Request.Method = Constants._GetMethod;

        HttpWebResponse _Response = null;

        // Any exception, such as a timeout, refused connection or error status, is swallowed, so
        // an address that does not answer yields null and the scan goes on.
        try
        {
            _Response = (HttpWebResponse)_Request.GetResponse();
            String _ResponseJson = String.Empty;
            using (StreamReader _Stream = new StreamReader(_Response.GetResponseStream()))
            {
                _ResponseJson = _Stream.ReadToEnd();
            }

            _Response.Close();

            brameLin.FindRest.BramelinIsAliveResponse response = DeSerializeJson<brameLin.FindRest.BramelinIsAliveResponse>(_ResponseJson);
            if (response != null)
                return response;
        }
        catch (Exception ) 
        { }

        return null;
    }

    public IPAddress FindAliveAddress(string filterString, string ipRange, int _HttpPort)
    {
        // The loop returns on the first match, so later addresses are never probed; a reply with a
        // different DKP is skipped the same way as no reply.
        foreach(IPAddress cc in this.GetRange(ipRange))
        {
            brameLin.FindRest.BramelinIsAliveResponse res = this.QueryOnlineCash(cc, _HttpPort);
            if (res != null)
            {
                if (res.DKP == filterString)
                    return cc;
            }
        }
        // Null means no address in the range answered with the requested DKP.
        return null;
    }

    /// <summary>
    /// Deserializuj JSON string na zadany typ alebo null ak JSON nema pozadovanu strukturu 
    /// </summary>
    /// <typeparam name="T">T - class</typeparam>
    /// <param name="jsonString"></param>
    /// <returns>T - alebo default(T) - pri chybe</returns>
    public static T DeSerializeJson<T>(string jsonString) where T : class
    {
        try
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));

            // The string is encoded as UTF-16 bytes before the serializer reads it.
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(jsonString)))
            {
                return serializer.ReadObject(stream) as T;
            }
        }
        catch (Exception)
        {
            // Malformed JSON or any other read error gives null instead of throwing.
            return default(T);
        }
    }
}
