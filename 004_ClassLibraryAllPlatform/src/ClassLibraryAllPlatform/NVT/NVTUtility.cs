/*
 * Rewrites a URL reported by a device so that it points at the host and port of a known base
 * address, while keeping the source URL's scheme, path and query. A source carrying two port
 * numbers is repaired by removing the second port and retrying.
 */
using System;
using System.Text.RegularExpressions;

namespace ClassLibraryAllPlatform.NVT
{
    public sealed class NVTUtility
    {
        public static String GetCorrectedONVIFHTTPUrl(String sONVIFAddressBase, String sURLSource)
        {
            String sUrlRet = String.Empty;

            try
            {
                // Returns an empty string when either argument is null or empty.
                if (!String.IsNullOrEmpty(sONVIFAddressBase) && !String.IsNullOrEmpty(sURLSource))
                {
                    sURLSource = sURLSource.Replace("\n", "");
                    UriBuilder urlSource = new UriBuilder(sURLSource);
                    Uri urlONVIFBase = new Uri("http://" + sONVIFAddressBase);
                    urlSource.Host = urlONVIFBase.Host;
                    // A default port on the base (80 for http) becomes -1, so the result carries
                    // no explicit port.
                    if (urlONVIFBase.IsDefaultPort)
                    {
                        urlSource.Port = -1;
                    }
                    else
                    {
                        urlSource.Port = urlONVIFBase.Port;
                    }

                    sUrlRet = urlSource.Uri.AbsoluteUri;
                }
            }
            catch (Exception exAbsolute)
            {
                try
                {
                    Match m = Regex.Match(sURLSource, @":(?<port1>\d+?)(?<port2>:\d+?)/");
                    if (m.Success)
                    {
                        sURLSource = sURLSource.Replace(m.Groups["port2"].Value, "");
                        sUrlRet = GetCorrectedONVIFHTTPUrl(sONVIFAddressBase, sURLSource);
                    }
                    else
                    {
                        throw new Exception("Exception in GetCorrectedONVIFUrl(). sAddressBase:" + sONVIFAddressBase + " sURLSource: " + sURLSource);
                    }
                }
                catch (Exception)
                {
                    // Any failure in this block, including the no-match exception just above and a
                    // failing retry, is rethrown carrying the first exception's message.
                    throw new Exception("Exception in correcting double ports: " + exAbsolute.Message);
                }
            }

            return sUrlRet;
        }
    }
}
