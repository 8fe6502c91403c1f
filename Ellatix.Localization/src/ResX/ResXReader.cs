/*
 * Reads ResX text from a file path or a supplied TextReader and parses it lazily: the first access
 * to Data or an enumerator reads the whole text, hands it to ResXFile.Parse and caches the result.
 * Close closes the underlying reader, including one passed in. After that, every access throws
 * even if data was already loaded, so read what you need before closing.
 */
using System.Collections;
using System.Resources;

namespace Ellatix.Localization.ResX;

public class ResXReader : IResourceReader
{
    public ResXReader(string filePath)
    {
        _data = [];
        _reader = new StreamReader(filePath);
    }

    public ResXReader(TextReader reader)
    {
        _data = [];
        _reader = reader;
    }

    public IReadOnlyDictionary<string, ResXData> Data
    {
        get
        {
            if (IsClosed)
            {
                throw new InvalidOperationException("Reader is already closed");
            }

            EnsureLoaded();

            return _data;
        }
    }

    public void Close()
    {
        if (IsClosed)
        {
            return;
        }

        _reader!.Close();
        _reader = null;
    }

    public IDictionaryEnumerator GetEnumerator()
    {
        if (IsClosed)
        {
            throw new InvalidOperationException("Reader is already closed");
        }

        EnsureLoaded();

        return _data.GetEnumerator();
    }

    public void Dispose()
    {
        Close();
        GC.SuppressFinalize(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        if (IsClosed)
        {
            throw new InvalidOperationException("Reader is already closed");
        }

        return GetEnumerator();
    }

    private void EnsureLoaded()
    {
        if (_loaded)
        {
            return;
        }

        // Runs only once; later calls return the cached dictionary without touching the reader
        // again.
        _data = ResXFile.Parse(_reader!.ReadToEnd());
        _loaded = true;
    }

    private bool IsClosed => _reader is null;

    private bool _loaded;
    private Dictionary<string, ResXData> _data;
    private TextReader? _reader;
}
