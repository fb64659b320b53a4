// Stands in for Unity's UI.
namespace UnityEngine.UI;

/// <summary>
/// Plain object here; Unity's Text is a component.
/// </summary>
public class Text {
    public string text;
}
