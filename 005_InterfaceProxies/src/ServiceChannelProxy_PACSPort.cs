/*
 * Implements every operation of the PACSPort interface by forwarding it to the inherited Invoke
 * method of ServiceChannelProxy. At call time, each explicit interface method looks up its own
 * MethodInfo on typeof(PACSPort) by name and exact parameter types, takes that method's handle and
 * turns it back into a MethodInfo bound to the interface type. It then hands that MethodInfo to
 * base.Invoke, with the arguments packed into an object array in declaration order. The object
 * Invoke returns is cast to the method's declared Task type and returned unchanged. The class
 * keeps no fields, so calls share no state here and may come in any order.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using ClassLibraryUWP.ServiceReferenceONVIF;

namespace __InterfaceProxies
{
    /// <summary>
    /// Sealed and implementing PACSPort only through explicit interface members, so these
    /// operations can be called only through a PACSPort reference, not through the class type. Any
    /// change to an interface signature must be made here twice: in the method header and in the
    /// Type array used for the lookup.
    /// </summary>
    public sealed class ServiceChannelProxy_PACSPort : ServiceChannelProxy, PACSPort
    {
        Task<ServiceCapabilities> PACSPort.GetServiceCapabilitiesAsync()
        {
            // An empty Type array makes GetMethod match only a parameterless method with this
            // name, and the empty object array is the matching argument list. If no method
            // matched, GetMethod would return null and reading MethodHandle would throw a
            // NullReferenceException before Invoke is reached.
            return (Task<ServiceCapabilities>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetServiceCapabilitiesAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[0]);
        }

        Task<GetAccessPointInfoResponse> PACSPort.GetAccessPointInfoAsync(GetAccessPointInfoRequest request)
        {
            // GetMethodFromHandle with the interface's type handle rebuilds the MethodInfo as
            // declared on PACSPort. For a non-generic interface like this one, it returns the same
            // method that GetMethod found.
            return (Task<GetAccessPointInfoResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAccessPointInfoAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAccessPointInfoRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<GetAccessPointInfoListResponse> PACSPort.GetAccessPointInfoListAsync(GetAccessPointInfoListRequest request)
        {
            // The lookup runs on every call and nothing caches the MethodInfo, so each call
            // repeats a reflection search by name and parameter types.
            return (Task<GetAccessPointInfoListResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAccessPointInfoListAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAccessPointInfoListRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<GetAccessPointsResponse> PACSPort.GetAccessPointsAsync(GetAccessPointsRequest request)
        {
            // The request is placed into a one-element array without any check, so a null request
            // is passed along to Invoke as is.
            return (Task<GetAccessPointsResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAccessPointsAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAccessPointsRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<GetAccessPointListResponse> PACSPort.GetAccessPointListAsync(GetAccessPointListRequest request)
        {
            // This is a runtime cast. If Invoke returns null the method returns null, and if it
            // returns a task of another type an InvalidCastException is thrown.
            return (Task<GetAccessPointListResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAccessPointListAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAccessPointListRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<string> PACSPort.CreateAccessPointAsync(AccessPoint AccessPoint)
        {
            // The string result comes entirely from the task Invoke produces; the proxy does no
            // processing of its own.
            return (Task<string>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("CreateAccessPointAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(AccessPoint)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                AccessPoint
            });
        }

        Task PACSPort.SetAccessPointAsync(AccessPoint AccessPoint)
        {
            // Create, Set and Modify all take a single AccessPoint, so the Type arrays are
            // identical and only the name string tells these lookups apart.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("SetAccessPointAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(AccessPoint)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                AccessPoint
            });
        }

        Task PACSPort.ModifyAccessPointAsync(AccessPoint AccessPoint)
        {
            // GetMethod compares names case-sensitively because BindingFlags.IgnoreCase is not
            // set, so the name string must match the interface member exactly.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("ModifyAccessPointAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(AccessPoint)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                AccessPoint
            });
        }

        Task PACSPort.DeleteAccessPointAsync(string Token)
        {
            // Token operations look up a single string parameter, and the token is forwarded
            // unchanged, including null or empty values.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("DeleteAccessPointAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Token
            });
        }

        Task PACSPort.SetAccessPointAuthenticationProfileAsync(string Token, string AuthenticationProfileToken)
        {
            // Both arrays follow the interface order, Token first and AuthenticationProfileToken
            // second. Because both are strings, reversing the argument array would still find the
            // method but would deliver the values swapped.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("SetAccessPointAuthenticationProfileAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[2]
            {
                typeof(string),
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[2]
            {
                Token,
                AuthenticationProfileToken
            });
        }

        Task PACSPort.DeleteAccessPointAuthenticationProfileAsync(string Token)
        {
            // This uses the same one-string lookup as DeleteAccessPointAsync, with only the name
            // differing. A misspelled name makes the lookup come back null rather than reach the
            // other method.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("DeleteAccessPointAuthenticationProfileAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Token
            });
        }

        Task<GetAreaInfoResponse> PACSPort.GetAreaInfoAsync(GetAreaInfoRequest request)
        {
            // The Area operations repeat the access point pattern with their own request and
            // response types. Each Type array names the request class, so GetMethod selects the
            // method taking that parameter.
            return (Task<GetAreaInfoResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAreaInfoAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAreaInfoRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<GetAreaInfoListResponse> PACSPort.GetAreaInfoListAsync(GetAreaInfoListRequest request)
        {
            return (Task<GetAreaInfoListResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAreaInfoListAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAreaInfoListRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<GetAreasResponse> PACSPort.GetAreasAsync(GetAreasRequest request)
        {
            // Public, NonPublic and Instance together let GetMethod find the member whatever its
            // accessibility, while static members stay excluded.
            return (Task<GetAreasResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAreasAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAreasRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<GetAreaListResponse> PACSPort.GetAreaListAsync(GetAreaListRequest request)
        {
            // A null binder and an empty ParameterModifier array make GetMethod use the default
            // binder with no by-reference modifiers, which fits because no parameter here is ref
            // or out.
            return (Task<GetAreaListResponse>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAreaListAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(GetAreaListRequest)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                request
            });
        }

        Task<string> PACSPort.CreateAreaAsync(Area Area)
        {
            // Like CreateAccessPointAsync, this returns Task<string>, and the string is whatever
            // the task from Invoke carries.
            return (Task<string>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("CreateAreaAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(Area)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Area
            });
        }

        Task PACSPort.SetAreaAsync(Area Area)
        {
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("SetAreaAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(Area)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Area
            });
        }

        Task PACSPort.ModifyAreaAsync(Area Area)
        {
            // ModifyAreaAsync has the same signature as SetAreaAsync, so only the name string
            // keeps these two calls apart.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("ModifyAreaAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(Area)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Area
            });
        }

        Task PACSPort.DeleteAreaAsync(string Token)
        {
            // The token is forwarded exactly as received; this proxy applies no validation or
            // trimming.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("DeleteAreaAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Token
            });
        }

        Task<AccessPointState> PACSPort.GetAccessPointStateAsync(string Token)
        {
            // Unlike the other token operations, this one yields a value, so the cast is to
            // Task<AccessPointState>. A plain Task cast here would leave callers without the typed
            // state.
            return (Task<AccessPointState>)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("GetAccessPointStateAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Token
            });
        }

        Task PACSPort.EnableAccessPointAsync(string Token)
        {
            // EnableAccessPointAsync and DisableAccessPointAsync differ only in name; both forward
            // one token and return a plain Task.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("EnableAccessPointAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Token
            });
        }

        Task PACSPort.DisableAccessPointAsync(string Token)
        {
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("DisableAccessPointAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[1]
            {
                typeof(string)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[1]
            {
                Token
            });
        }

        /// <summary>
        /// The lookup matches on types only, so renaming a parameter here changes nothing about
        /// which method is found.
        /// </summary>
        Task PACSPort.ExternalAuthorizationAsync(string AccessPointToken, string CredentialToken, string Reason, Decision Decision)
        {
            // Four parameters, three of them strings, so the order AccessPointToken,
            // CredentialToken, Reason must match the interface exactly; a swap compiles and
            // resolves the same method but sends the wrong values. Decision is boxed into the
            // object array.
            return (Task)base.Invoke((MethodInfo)MethodBase.GetMethodFromHandle(typeof(PACSPort).GetMethod("ExternalAuthorizationAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[4]
            {
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(Decision)
            }, new ParameterModifier[0]).MethodHandle, typeof(PACSPort).TypeHandle), new object[4]
            {
                AccessPointToken,
                CredentialToken,
                Reason,
                Decision
            });
        }
    }
}
