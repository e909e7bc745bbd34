/*
 * Declares the shape of an IP-information JSON response: address, AS number and organisation, and
 * country, region and city. Every field is nullable, so absent values stay null.
 */
using System.Net.Http;
using System.Text.Json.Serialization;

namespace AnywhereWinUI.Services
{
    public class IpInfoResponse
    {
        public string? ip                   { get; set; }
        public int?    asn                  { get; set; }
        public string? asOrganization       { get; set; }
        public string? country              { get; set; }
        public string? countryCode          { get; set; }
        public string? region               { get; set; }
        public string? city                 { get; set; }
    }
}
