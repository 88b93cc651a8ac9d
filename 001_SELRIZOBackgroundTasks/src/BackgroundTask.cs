/*
 * Abstract base class requiring each subclass to turn an integer argument into an integer result.
 */
using System.Runtime.Serialization.Json;

namespace SELRIZO.BackgroundTasks
{
    public abstract class BackgroundTask
    {
        public abstract int RunAsyncInternal(int taskInstance);        
    }
}
