using UnityEngine;
using UnityEngine.UI;

public class ContarEscudos : MonoBehaviour
{

    Text text;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Negative counts display as "0", so a shield total below zero never reaches the screen.
        if(ControladorInfos.unidadesEscudo > 0){
           text.text = ControladorInfos.unidadesEscudo.ToString(); 
        } else {
           text.text = "0";
        }
        
    }
}
