/*
 * Collects string entries in memory and writes nothing until Close or Dispose. Either one builds
 * the full ResX text with ResXFile.Build, writes it in one call, then flushes and closes the
 * writer, including one passed in.
 */
namespace Ellatix.Localization.ResX;

public class ResXWriter : IDisposable
{
    public ResXWriter(string filePath)
    {
        _writer = new StreamWriter(filePath);
        _resXFile = new ResXFile();
    }

    public ResXWriter(TextWriter writer)
    {
        _writer = writer;
        _resXFile = new ResXFile();
    }

    public void AddString(string name, string value, string? comment = null)
    {
        // A missing comment is stored as null in the record despite its non-nullable type.
        _resXFile.DataDictionary.Add(name, new ResXData(name, value, comment!));
    }

    public void Close()
    {
        if (_closed)
        {
            return;
        }

        Generate();

        _writer!.Flush();
        _writer.Close();
        _closed = true;
    }

    public void Dispose()
    {
        Close();
        _writer?.Dispose();
        GC.SuppressFinalize(this);
    }

    private void Generate()
    {
        if (_writer is null)
            throw new InvalidOperationException("ResXWriter already closed");

        string generated = _resXFile.Build();
        _writer.Write(generated);
    }

    private readonly ResXFile _resXFile;
    private readonly TextWriter? _writer;
    private bool _closed;
}
