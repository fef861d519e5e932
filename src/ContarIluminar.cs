using UnityEngine;
using UnityEngine.UI;


public class ContarIluminar : MonoBehaviour
{
    Text text;
    // Start is called before the first frame update
    void Start()
    {
        // Needs a Text on this same GameObject; without one, every Update call throws.
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if(ControladorInfos.unidadesLuz > 0){
           text.text = ControladorInfos.unidadesLuz.ToString(); 
        } else {
           text.text = "0";
        }
        
    }
}
