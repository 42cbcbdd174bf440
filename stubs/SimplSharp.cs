// Stand-in for the control processor's runtime (Crestron.SimplSharp), written from the module's
// calls: an event and a mutex over .NET's own signalling and locking.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CEvent
    {
        readonly ManualResetEvent signal = new ManualResetEvent(false);

        public void Close() { signal.Close(); }

        public bool Reset() { return signal.Reset(); }

        public bool Set() { return signal.Set(); }

        public bool Wait(int timeOutInMs) { return signal.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);

        public void Close() { gate.Dispose(); }

        public void ReleaseMutex() { gate.Release(); }

        public bool WaitForMutex() { return gate.Wait(Timeout.Infinite); }
    }
}
