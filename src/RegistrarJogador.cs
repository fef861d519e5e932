using UnityEngine;
using UnityEngine.UI;

public class RegistrarJogador : MonoBehaviour
{
    TouchScreenKeyboard keyboard;
    public UnityEngine.UI.InputField inputField;
    private Text text;
    private string playerName;

    // Use this for initialization
    void Start()
    {
        text = GetComponent<UnityEngine.UI.Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (inputField != null)
        {
            // Copied every frame, so the label always shows the typed name.
            playerName = inputField.text;
            text.text = playerName;
        }
    }

    void OnGUI()
    {
        if (inputField.isFocused)
        {
            // Opened on every OnGUI call while focused, starting from the field's current text.
            keyboard = TouchScreenKeyboard.Open(inputField.text);
        }
        else
            inputField.text = null;

        if (keyboard != null)
            inputField.text = keyboard.text;
    }
}
