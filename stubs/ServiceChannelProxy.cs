// Stand-in for WCF's internal System.ServiceModel.Channels.ServiceChannelProxy: Invoke hands
// each call, with its arguments, to Channel and returns what the channel returns (the Task).
using System.Reflection;

namespace System.ServiceModel.Channels
{
    public class ServiceChannelProxy
    {
        /// <summary>The object that answers the calls, e.g. a device implementing the contract.</summary>
        public object Channel { get; set; }

        protected object Invoke(MethodInfo targetMethod, object[] args)
        {
            return targetMethod.Invoke(Channel, args);
        }
    }
}
