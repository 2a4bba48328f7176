/*
 * Shows the placeholder of an empty field only while the field is unfocused.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyInputField : InputField
{
    private void Update()
    {
        if (text == "")
        {
            placeholder.enabled = !isFocused;
        }
    }
}
