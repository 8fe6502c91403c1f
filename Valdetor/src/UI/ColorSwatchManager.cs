/*
 * Keeps named colours in a dictionary seeded with ErrorPink. Re-adding an existing name keeps the
 * first colour, and unknown names resolve to ErrorPink.
 */
using System.Text.Json;

namespace Valdetor.UI;

public class ColorSwatchManager
{
    public int swatchCount => swatches.Count;
    private Dictionary<string, Colorflow.Color> swatches = new();

    public ColorSwatchManager()
    {
        AddSwatch("ErrorPink", new Colorflow.Color(1f, 0f, 0.8666667f, 1f));
    }
    
    public void AddSwatch(string _name, Colorflow.Color _color) => swatches.TryAdd(_name, _color);
    public Colorflow.Color GetSwatch(string _name) => swatches.TryGetValue(_name, out var c) ? c : swatches["ErrorPink"];
}
