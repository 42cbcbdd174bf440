// Stand-in for the control processor's runtime (Crestron.Logos.SplusObjects), written from the
// module's calls. It holds the module's signals, runs one thread of a module at a time and fires
// its waits on timers. The host's side (DigitalInput.Push and Value, BufferInput.Receive and the
// outputs' Changed events) is what the tests and example/ use in place of the control processor.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public class CrestronString
    {
        readonly int capacity;
        string text = "";

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            this.capacity = capacity;
        }

        // Keeps at most the capacity's number of characters.
        public void UpdateValue(string value)
        {
            text = value.Length > capacity ? value.Substring(0, capacity) : value;
        }

        public void UpdateValue(CrestronString value) { UpdateValue(value.ToString()); }

        public override string ToString() { return text; }
    }

    public class SignalEventArgs : EventArgs
    {
        public readonly object Signal;

        public SignalEventArgs(object signal) { Signal = signal; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool unused) { this.handler = handler; }

        internal static void RunAll(List<InputChangeHandlerWrapper> handlers, object signal)
        {
            foreach (InputChangeHandlerWrapper wrapper in handlers)
                wrapper.handler(new SignalEventArgs(signal));
        }
    }

    public class DigitalInput
    {
        public readonly uint Number;
        public readonly uint FirstOfArray;
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        ushort value;

        public DigitalInput(uint number, SplusObject owner) : this(number, number, owner) {}

        public DigitalInput(uint number, uint firstOfArray, SplusObject owner)
        {
            Number = number;
            FirstOfArray = firstOfArray;
        }

        // Host side: a level; its rising edge runs the push handlers.
        public ushort Value
        {
            get { return value; }
            set
            {
                bool rising = this.value == 0 && value != 0;
                this.value = value;
                if (rising)
                    InputChangeHandlerWrapper.RunAll(OnDigitalPush, this);
            }
        }

        // Host side: a button press and release.
        public void Push()
        {
            Value = 1;
            Value = 0;
        }
    }

    public class BufferInput : CrestronString
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public BufferInput(uint number, int capacity, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, capacity, owner) {}

        // Host side: text from the port is appended up to the capacity, then the handlers run.
        public void Receive(string received)
        {
            UpdateValue(this + received);
            InputChangeHandlerWrapper.RunAll(OnSerialChange, this);
        }
    }

    // An output whose Changed event tells the host of each new value.
    public class LevelOutput<T> where T : struct
    {
        T value;

        public event Action<T> Changed;

        public T Value
        {
            get { return value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                    return;
                this.value = value;
                Changed?.Invoke(value);
            }
        }
    }

    public class DigitalOutput : LevelOutput<ushort>
    {
        public DigitalOutput(uint number, SplusObject owner) {}
    }

    public class AnalogOutput : LevelOutput<ushort>
    {
        public AnalogOutput(uint number, SplusObject owner) {}
    }

    public class StringOutput
    {
        // Every write, even one equal to the last, goes out.
        public event Action<string> Changed;

        public StringOutput(uint number, SplusObject owner) {}

        public void UpdateValue(string value) { Changed?.Invoke(value); }

        public void UpdateValue(CrestronString value) { UpdateValue(value.ToString()); }
    }

    public class InOutArray<T>
    {
        readonly T[] items;

        public InOutArray(int size, SplusObject owner) { items = new T[size]; }

        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SocketInfo
    {
        public readonly Func<string, string> ResolveHostName = name => name;

        public SocketInfo(int id, SplusObject owner) {}
    }

    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int id, bool unused1, bool unused2) {}
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) {}

        public void PopulateCustomAttributeList(bool unused) {}
    }

    public delegate void WaitFunction(object stateInfo);

    public class Wait
    {
        readonly Dictionary<string, Wait> pending;
        readonly string name;
        internal Timer Timer;

        internal Wait(Dictionary<string, Wait> pending, string name)
        {
            this.pending = pending;
            this.name = name;
        }

        public void RemoveFromList() { pending.Remove(name); }
    }

    public abstract class SplusObject
    {
        public readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public readonly Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        public readonly Dictionary<uint, BufferInput> m_StringInputList = new Dictionary<uint, BufferInput>();
        protected SplusStructureBase NVRAM;
        readonly object running = new object();
        readonly Dictionary<string, Wait> pendingWaits = new Dictionary<string, Wait>();

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) {}

        public abstract object FunctionMain(object obj);

        public virtual void LogosSplusInitialize() {}

        public virtual void LogosSimplSharpInitialize() {}

        // One thread of a module runs at a time, from its start code to its finally handler.
        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return Start(); }

        protected SplusExecutionContext SplusThreadStartCode(Wait wait) { return Start(); }

        protected SplusExecutionContext SplusFunctionMainStartCode() { return Start(); }

        SplusExecutionContext Start()
        {
            Monitor.Enter(running);
            return new SplusExecutionContext();
        }

        protected void ObjectFinallyHandler()
        {
            Monitor.PulseAll(running);
            Monitor.Exit(running);
        }

        protected void ObjectFinallyHandler(SignalEventArgs args) { ObjectFinallyHandler(); }

        protected void ObjectCatchHandler(Exception e) { Console.Error.WriteLine(e); }

        // Fires the callback after the given hundredths of a second, unless a wait of that name is
        // still pending: then the module's other threads run until one of them finishes.
        protected void CreateWait(string name, int hundredths, WaitFunction callback)
        {
            if (pendingWaits.ContainsKey(name))
            {
                Monitor.Wait(running);
                return;
            }
            Wait wait = new Wait(pendingWaits, name);
            pendingWaits.Add(name, wait);
            wait.Timer = new Timer(state => callback(wait), null, hundredths * 10, Timeout.Infinite);
        }
    }
}
