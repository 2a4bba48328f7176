using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// An input field with the option strings it searches.
/// </summary>
public class SearchInputField : InputField
{
    public List<string> options = new List<string>();

    public void ClearOptions()
    {
        options.Clear();
    }

    public void AddOptions(List<string> options)
    {
        this.options.AddRange(options);
    }
}
