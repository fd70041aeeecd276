// Stand-in for the unserved DYMO.Label.Framework library: the printer list holds one connected
// label writer, "DYMO LabelWriter 450", whose output goes to a folder (see Label.Print).
using System.Collections;
using System.Collections.Generic;

namespace DYMO.Label.Framework
{
    public interface IPrinter
    {
        string Name { get; }
        string ModelName { get; }
        bool IsConnected { get; }
    }

    public interface ILabelWriterPrinter : IPrinter { }

    internal sealed class LabelWriterPrinter : ILabelWriterPrinter
    {
        public string Name => "DYMO LabelWriter 450";
        public string ModelName => "DYMO LabelWriter 450";
        public bool IsConnected => true;
    }

    public class Printers : IEnumerable<IPrinter>
    {
        private readonly List<IPrinter> printers = new List<IPrinter> { new LabelWriterPrinter() };

        public IEnumerator<IPrinter> GetEnumerator() => printers.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
