/*
 * TextReader whose Read defers to the base TextReader, which returns -1, meaning end of input.
 */
using System.IO;

internal sealed class EmptyTextReader : TextReader
{
    public EmptyTextReader(): base()
    {
    }

    public override int Read()
    {
        return base.Read();
    }
}
