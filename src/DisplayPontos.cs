using UnityEngine;
using UnityEngine.UI;

public class DisplayPontos : MonoBehaviour
{
    Text text;
    void Start()
    {   //puxa o componente text
        // needs a Text on this same object, or the score update fails.
        text = GetComponent<Text>();
    }

    private void BotaPontosGanhos()
    {   // se Gerenciador.vidas>2 botar 1100 na mensagem de vitoria
        
        // with zero or fewer lives no branch matches, so the text keeps its previous value.
        if (GerenciadorVidas.vidas > 2)
        {
            text.text = "+1100";
        }
        else if (GerenciadorVidas.vidas == 2)
        {
            text.text = "+850";
        }
        else if (GerenciadorVidas.vidas == 1)
        {
            text.text = "+600";
        }

    }


    private void SetOffPontos()
    {   //funçao que oculta o objeto da pontuaçao
        gameObject.SetActive(false);
    }
}
