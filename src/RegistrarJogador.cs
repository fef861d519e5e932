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
            // Opened once when the field takes focus, starting from its current text; the player types on it.
            if (keyboard == null || !keyboard.active)
                keyboard = TouchScreenKeyboard.Open(inputField.text);
        }

        if (keyboard != null)
            inputField.text = keyboard.text;
    }
}
