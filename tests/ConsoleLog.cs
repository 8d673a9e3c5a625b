using System;
using System.IO;
using Xunit;

// The tests swap Console.Out, where the stand-in loader logs, so none of them runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LookingGlassTooltipCN.Tests
{
    /// <summary>
    /// Captures standard output while it lives and puts the old writer back when disposed.
    /// </summary>
    internal sealed class ConsoleLog : IDisposable
    {
        readonly TextWriter old = Console.Out;
        readonly StringWriter captured = new StringWriter();

        public ConsoleLog()
        {
            Console.SetOut(captured);
        }

        public string Text
        {
            get { return captured.ToString(); }
        }

        public void Dispose()
        {
            Console.SetOut(old);
        }
    }
}
