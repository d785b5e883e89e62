/*
 * SOAP client for the user service: the constructor points it at UserService.asmx under the
 * configured web service URL, and Login sends the user name and password and returns the server's
 * profile.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using OpenNETCF.AppSettings;

namespace MSIS.webservices.user
{
    /// <summary>
    /// Client of the user web service, UserService.asmx under the settings' web service URL.
    /// </summary>
    [WebServiceBinding(Name = "UserServiceSoap", Namespace = "http://tempuri.org/")]
    public class UserService : SoapHttpClientProtocol
    {
        public UserService()
        {
            // This is plain concatenation, so the setting must end in '/'.
            this.Url = AppSettings.WebServiceUrl + "UserService.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/Login")]
        public UserProfile Login(string username, string password)
        {
            object[] results = this.Invoke("Login", new object[] { username, password });
            return (UserProfile)results[0];
        }
    }

    public class UserProfile
    {
        public bool IsAuthenticated;
        public string Name;
    }
}
