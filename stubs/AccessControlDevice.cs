// Stand-in for an ONVIF access-control (PACS) device: keeps access points and areas in memory
// and answers each PACSPort operation from what it was given. Unknown tokens fault as a device
// does (env:Sender / ter:InvalidArgVal / ter:NotFound).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using ClassLibraryUWP.ServiceReferenceONVIF;

namespace Stubs
{
    public sealed class AccessControlDevice : PACSPort
    {
        public ServiceCapabilities Capabilities = new ServiceCapabilities { MaxLimit = 10, MaxAccessPoints = 100, MaxAreas = 100, ClientSuppliedTokenSupported = true };
        public readonly List<AccessPoint> AccessPoints = new List<AccessPoint>();
        public readonly List<Area> Areas = new List<Area>();
        public readonly Dictionary<string, AccessPointState> States = new Dictionary<string, AccessPointState>();
        public readonly List<string> Decisions = new List<string>();
        private int nextToken = 1;

        static FaultException Fault(string subcode, string message)
        {
            return new FaultException(new FaultReason(message), new FaultCode("Sender", new FaultCode("InvalidArgVal", new FaultCode(subcode))), null);
        }

        static T Find<T>(List<T> items, string token) where T : DataEntity
        {
            T item = items.FirstOrDefault(i => i.token == token);
            if (item == null)
            {
                throw Fault("NotFound", "No entity with token " + token);
            }
            return item;
        }

        T[] Page<T>(List<T> items, int limit, string startReference, out string nextStartReference)
        {
            int start = 0;
            if (startReference != null && (!int.TryParse(startReference, out start) || start < 0 || start > items.Count))
            {
                throw Fault("InvalidArgs", "Invalid StartReference " + startReference);
            }
            int count = (int)Capabilities.MaxLimit;
            if (limit > 0 && limit < count)
            {
                count = limit;
            }
            T[] page = items.Skip(start).Take(count).ToArray();
            nextStartReference = start + page.Length < items.Count ? (start + page.Length).ToString() : null;
            return page;
        }

        string Create<T>(List<T> items, T item, string prefix) where T : DataEntity
        {
            if (!string.IsNullOrEmpty(item.token))
            {
                throw Fault("InvalidArgs", "The token must be empty on create");
            }
            item.token = prefix + nextToken++;
            items.Add(item);
            return item.token;
        }

        static void Set<T>(List<T> items, T item) where T : DataEntity
        {
            int index = items.FindIndex(i => i.token == item.token);
            if (index < 0)
            {
                items.Add(item);
            }
            else
            {
                items[index] = item;
            }
        }

        static void Modify<T>(List<T> items, T item) where T : DataEntity
        {
            items[items.IndexOf(Find(items, item.token))] = item;
        }

        public async Task<ServiceCapabilities> GetServiceCapabilitiesAsync()
        {
            return Capabilities;
        }

        public async Task<GetAccessPointInfoResponse> GetAccessPointInfoAsync(GetAccessPointInfoRequest request)
        {
            // Tokens are matched here with no check on their count, whereas an ONVIF
            // access-control device faults with ter:TooManyItems when more tokens are asked for
            // than MaxLimit.
            return new GetAccessPointInfoResponse(AccessPoints.Where(a => request.Token.Contains(a.token)).ToArray());
        }

        public async Task<GetAccessPointInfoListResponse> GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request)
        {
            string next;
            AccessPointInfo[] page = Page(AccessPoints, request.Limit, request.StartReference, out next);
            return new GetAccessPointInfoListResponse(next, page);
        }

        public async Task<GetAccessPointsResponse> GetAccessPointsAsync(GetAccessPointsRequest request)
        {
            return new GetAccessPointsResponse(AccessPoints.Where(a => request.Token.Contains(a.token)).ToArray());
        }

        public async Task<GetAccessPointListResponse> GetAccessPointListAsync(GetAccessPointListRequest request)
        {
            string next;
            AccessPoint[] page = Page(AccessPoints, request.Limit, request.StartReference, out next);
            return new GetAccessPointListResponse(next, page);
        }

        public async Task<string> CreateAccessPointAsync(AccessPoint AccessPoint)
        {
            string token = Create(AccessPoints, AccessPoint, "AccessPoint_");
            States[token] = new AccessPointState { Enabled = true };
            return token;
        }

        public async Task SetAccessPointAsync(AccessPoint AccessPoint)
        {
            Set(AccessPoints, AccessPoint);
            if (!States.ContainsKey(AccessPoint.token))
            {
                States[AccessPoint.token] = new AccessPointState { Enabled = true };
            }
        }

        public async Task ModifyAccessPointAsync(AccessPoint AccessPoint)
        {
            Modify(AccessPoints, AccessPoint);
        }

        public async Task DeleteAccessPointAsync(string Token)
        {
            AccessPoints.Remove(Find(AccessPoints, Token));
            States.Remove(Token);
        }

        public async Task SetAccessPointAuthenticationProfileAsync(string Token, string AuthenticationProfileToken)
        {
            Find(AccessPoints, Token).AuthenticationProfileToken = AuthenticationProfileToken;
        }

        public async Task DeleteAccessPointAuthenticationProfileAsync(string Token)
        {
            Find(AccessPoints, Token).AuthenticationProfileToken = null;
        }

        public async Task<GetAreaInfoResponse> GetAreaInfoAsync(GetAreaInfoRequest request)
        {
            return new GetAreaInfoResponse(Areas.Where(a => request.Token.Contains(a.token)).ToArray());
        }

        public async Task<GetAreaInfoListResponse> GetAreaInfoListAsync(GetAreaInfoListRequest request)
        {
            string next;
            AreaInfo[] page = Page(Areas, request.Limit, request.StartReference, out next);
            return new GetAreaInfoListResponse(next, page);
        }

        public async Task<GetAreasResponse> GetAreasAsync(GetAreasRequest request)
        {
            return new GetAreasResponse(Areas.Where(a => request.Token.Contains(a.token)).ToArray());
        }

        public async Task<GetAreaListResponse> GetAreaListAsync(GetAreaListRequest request)
        {
            string next;
            Area[] page = Page(Areas, request.Limit, request.StartReference, out next);
            return new GetAreaListResponse(next, page);
        }

        public async Task<string> CreateAreaAsync(Area Area)
        {
            return Create(Areas, Area, "Area_");
        }

        public async Task SetAreaAsync(Area Area)
        {
            Set(Areas, Area);
        }

        public async Task ModifyAreaAsync(Area Area)
        {
            Modify(Areas, Area);
        }

        public async Task DeleteAreaAsync(string Token)
        {
            Areas.Remove(Find(Areas, Token));
        }

        public async Task<AccessPointState> GetAccessPointStateAsync(string Token)
        {
            Find(AccessPoints, Token);
            return States[Token];
        }

        public async Task EnableAccessPointAsync(string Token)
        {
            Find(AccessPoints, Token);
            States[Token].Enabled = true;
        }

        public async Task DisableAccessPointAsync(string Token)
        {
            Find(AccessPoints, Token);
            States[Token].Enabled = false;
        }

        public async Task ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision)
        {
            Find(AccessPoints, AccessPointToken);
            Decisions.Add(AccessPointToken + " " + CredentialToken + " " + Decision + " " + Reason);
        }
    }
}
