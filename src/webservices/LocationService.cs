using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using OpenNETCF.AppSettings;

namespace MSIS.webservices.location
{
    /// <summary>
    /// Client of the location web service, LocationService.asmx under the settings' web service URL.
    /// </summary>
    [WebServiceBinding(Name = "LocationServiceSoap", Namespace = "http://tempuri.org/")]
    public class LocationService : SoapHttpClientProtocol
    {
        public LocationService()
        {
            this.Url = AppSettings.WebServiceUrl + "LocationService.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/FindLocations")]
        public Location[] FindLocations(string name)
        {
            object[] results = this.Invoke("FindLocations", new object[] { name });
            return (Location[])results[0];
        }
    }

    public class Location
    {
        public string Description;
        public MapData MapData;
    }

    /// <summary>
    /// A location's maps, one a zoom level: mapArray holds each map's image name, coordinateArray
    /// the location's "x,y" on that map.
    /// </summary>
    public class MapData
    {
        public string[] mapArray;
        public string[] coordinateArray;
    }
}
