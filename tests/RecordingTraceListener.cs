using System.Collections.Generic;
using System.Diagnostics;

namespace Dorvafen.ScriptExchange.Common.Tests
{
    /// <summary>
    /// The listener that App.config gives the exception policies' trace sources: it keeps what
    /// each policy received.
    /// </summary>
    public class RecordingTraceListener : TraceListener
    {
        public static readonly List<KeyValuePair<string, object>> Received = new List<KeyValuePair<string, object>>();

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            lock (Received)
            {
                Received.Add(new KeyValuePair<string, object>(source, data));
            }
        }

        public override void Write(string message)
        {
        }

        public override void WriteLine(string message)
        {
        }
    }
}
