/*
 * Sets the string shown by a UI Text component from a fixed table. The table is keyed by two
 * things: a shared language index, read from the static field ControladorInfos.linguagem, and the
 * name of the GameObject the component sits on. Each time the component is enabled it caches the
 * Text on the same object and rewrites it at once, so the language must already be set when the
 * object is enabled. The table is three nested switches, one per language index (0, 1, 2), each
 * mapping the same object names to a translated string; any name or index outside the table leaves
 * the Text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on the same GameObject as a Text component, and that GameObject's name must be one of
/// the keys below. One instance localises exactly one label, so each translatable label in a scene
/// carries its own copy of this component.
/// </summary>
public class LocalizacaoInfo : MonoBehaviour
{
    /// <summary>
    /// Cached reference to the Text on this same GameObject. OnEnable assigns it, and every case in
    /// LocalizarTexto writes through it, so it must be set before LocalizarTexto first runs.
    /// </summary>
    private Text text;

    /// <summary>
    /// Unity calls this each time the object or component becomes enabled, not only once. A label
    /// inside a panel that is hidden and shown again is therefore recomputed from the language
    /// index current at that moment.
    /// </summary>
    private void OnEnable()
    {

        // The lookup is repeated on every enable. If there is no Text on this object, text becomes
        // null and the first matching case in LocalizarTexto throws a NullReferenceException; a
        // name that matches no case never touches text and so does not throw.
        text = GetComponent<Text>();

        // Runs after the cache step because LocalizarTexto writes through the field and does not
        // fetch the component itself.
        LocalizarTexto();
    }
    //localiza os textos, com a linguagem escolhida, dependendo qual objeto de texto precisa ser alterado
    public void LocalizarTexto()
    {
        // The outer switch picks the language block from the shared static index. Only 0, 1 and 2
        // are handled and there is no default, so any other value (for example 3 or -1) falls out
        // of the switch and the Text keeps whatever it held from the scene or from an earlier
        // call.
        switch (ControladorInfos.linguagem)
        {
            // English.
            case 0:
                // The inner switch compares the object's name with each key by exact,
                // case-sensitive string equality. An object renamed in the scene, or given a
                // trailing space such as "Pb ", matches nothing and is left untouched, because
                // none of the three inner switches has a default.
                switch (this.gameObject.name)
                {
                    // Each key selects one specific object by name. The same key must appear in
                    // every language block, or that object keeps its previous text whenever a
                    // block lacking the key is selected.
                    case "ADv":
                        text.text = "Play trailer";
                        break;
                    case "ADd":
                        text.text = "(Watch the trailer to gain extra power ups)";
                        break;
                    // Long messages like this one rely on the Text component's own wrapping and
                    // sizing settings to fit; the strings contain no line breaks of their own.
                    case "Ems":
                        text.text = "Ops, the video can not load, maybe you has internet issues. Please reconnect and try later.";
                        break;
                    case "Pt":
                        text.text = "Paused";
                        break;
                    case "Qt":
                        text.text = "Your progress will be lost. Do you want to leave?";
                        break;
                    case "Qy":
                        text.text = "Yes";
                        break;
                    case "Qn":
                        text.text = "No";
                        break;
                    // GO1 and GO2 are separate keys, so two different objects each receive their
                    // own string; which of them is visible at a given time is not decided in this
                    // class.
                    case "GO1":
                        text.text = "It's Over!";
                        break;
                    case "GO2":
                        text.text = "Congratulations!";
                        break;
                    // Worked example: an object named "NGt" shows "Try Again!" when the index is
                    // 0, "Nova partida" when it is 1 and "¡De nuevo!" when it is 2.
                    case "NGt":
                        text.text = "Try Again!";
                        break;
                    case "MMt":
                        text.text = "Main menu";
                        break;
                    case "Rt":
                        text.text = "New record!";
                        break;
                    // Ft1, Ft2 and Ft3 are three separate objects, each receiving one sentence, so
                    // the texts can be positioned and shown independently rather than as one
                    // block.
                    case "Ft1":
                        text.text = "All the fairies have found out the light in the end of the mazes. And this way, they brought peace and harmony to the world, once more...";
                        break;
                    case "Ft2":
                        text.text = "Thank you so much for playing!";
                        break;
                    case "Ft3":
                        text.text = "Tap to continue!";
                        break;
                    case "At":
                        text.text = "Amazing!";
                        break;
                    case "Dt":
                        text.text = "You just did a new record! Please enter your name to register.";
                        break;
                    // The string is assigned the same way as every other entry; nothing in this
                    // method treats this key differently from a normal label.
                    case "Ph":
                        text.text = "your name...";
                        break;
                    case "Ct":
                        text.text = "Submit";
                        break;
                    // Some keys differ only by letter case, so "Fst", "FSt" and "Fsb" are three
                    // distinct entries. In this block "Fst" gives "farts theme", "FSt" gives
                    // "Farts theme" and "Fsb" gives "Farts".
                    case "Tst":
                        text.text = "standard theme";
                        break;
                    case "Hst":
                        text.text = "horror theme";
                        break;
                    case "Fst":
                        text.text = "farts theme";
                        break;
                    case "NGb":
                        text.text = "New game";
                        break;
                    case "GTb":
                        text.text = "Game theme";
                        break;
                    case "Cgt":
                        text.text = "Choose your game theme";
                        break;
                    case "Sdb":
                        text.text = "Standard";
                        break;
                    case "Hb":
                        text.text = "Horror";
                        break;
                    case "Fsb":
                        text.text = "Farts";
                        break;
                    // Hd/Ht and FSd/FSt pair a longer description with a short title for the same
                    // item. Keeping both members of a pair in each block keeps an item's title and
                    // description in the same language.
                    case "Hd":
                        text.text = "This item will enable the horror theme for the game (use headphones for a better experience).";
                        break;
                    case "Ht":
                        text.text = "Horror theme";
                        break;
                    case "FSd":
                        text.text = "This item will enable the farts theme for the game.";
                        break;
                    case "FSt":
                        text.text = "Farts theme";
                        break;
                    // The text refers to other menu labels ("Play", "Game theme"); if those
                    // labels' wording changes in the Pb or GTb entries, this sentence is not
                    // updated automatically and must be edited to match.
                    case "Obs":
                        text.text = "Go to Play and Game theme to activate.";
                        break;
                    // LMt and PLb both map to "Local mode" in this block. They stay separate keys,
                    // so each object can be given its own wording later without affecting the
                    // other.
                    case "LMt":
                        text.text = "Local mode";
                        break;
                    case "Tt1":
                        text.text = "Help the little fairy to find the exit of the labyrinth.";
                        break;
                    case "Tt2":
                        text.text = "*Tap on the fairy and drag to guide her. Don't drag her against the walls.";
                        break;
                    case "Tt3":
                        text.text = "Goal: save the most fairies that you can.";
                        break;
                    case "Tt4":
                        text.text = "If you have any magic item, tap on its icon to use it.";
                        break;
                    case "LSt":
                        text.text = "Lets start!";
                        break;
                    case "PLb":
                        text.text = "Local mode";
                        break;
                    case "POb":
                        text.text = "Online mode";
                        break;
                    // Likewise PMb and MMt share "Main menu", and LRb and LRt share "Local rank";
                    // each key in such a pair still needs its own entry in every language block.
                    case "PMb":
                        text.text = "Main menu";
                        break;
                    case "Pb":
                        text.text = "Play";
                        break;
                    case "LRb":
                        text.text = "Local rank";
                        break;
                    case "ORb":
                        text.text = "Online rank";
                        break;
                    case "Sb":
                        text.text = "Store";
                        break;
                    case "Lb":
                        text.text = "Language";
                        break;
                    case "Cb":
                        text.text = "Credits";
                        break;
                    case "Qb":
                        text.text = "Quit";
                        break;
                    case "Ldt":
                        text.text = "Choose your language";
                        break;
                    case "LRt":
                        text.text = "Local rank";
                        break;
                    case "YCH":
                        text.text = "You currently have";
                        break;
                    case "MSt":
                        text.text = "Magic shield";
                        break;
                    // Numbers inside strings, such as the 3 seconds per unit here and the 4 lives
                    // under ADSd, are plain text. They are not read from any game setting, so if
                    // those gameplay values change, the strings in all three blocks must be edited
                    // by hand.
                    case "MSd":
                        text.text = "This barrier will protect your fairy from collisions. It gives immunity for 3 secs per unit.";
                        break;
                    case "It":
                        text.text = "Illuminate";
                        break;
                    case "Id":
                        text.text = "This power illuminates the entire labyrinth, for a short period of time.";
                        break;
                    case "ADSt":
                        text.text = "Ads off";
                        break;
                    case "ADSd":
                        text.text = "This item will disable the advertisements and will give support for the devs. Always starts with 4 lives.";
                        break;
                    case "Bb":
                        text.text = "Buy";
                        break;
                    case "IPt":
                        text.text = "Item purchased successfully!";
                        break;
                    // "Ok" is an object name like any other key, compared exactly, so an object
                    // named "OK" or "ok" would not match it.
                    case "Ok":
                        text.text = "all right!";
                        break;
                    case "Bk":
                        text.text = "Back";
                        break;
                    case "Ads":
                        text.text = "Ads on";
                        break;
                    // A new key added to this block needs a matching case in the Portuguese and
                    // index-2 blocks too, since nothing here checks the blocks against each other.
                    case "APd":
                        text.text = "Purchased";
                        break;
                }
                // Ends the English block. C# does not allow a switch section to fall through, so
                // without this break the code does not compile.
                break;
            // Portuguese.
            case 1:
                // Same key set as the English block, compared the same way; the order of the cases
                // has no effect on the lookup, only which keys are present.
                switch (this.gameObject.name)
                {
                    case "ADv":
                        text.text = "Ver trailer";
                        break;
                    case "ADd":
                        text.text = "(Veja um trailer para ganhar itens mágicos)";
                        break;
                    case "Ems":
                        text.text = "Ops, o vídeo não pode carregar, talvez tenha problema de conexão. Por favor reconecte e tente mais tarde.";
                        break;
                    case "Pt":
                        text.text = "Pausado";
                        break;
                    case "Qt":
                        text.text = "Seu progresso será perdido. Quer mesmo sair?";
                        break;
                    case "Qy":
                        text.text = "Sim";
                        break;
                    case "Qn":
                        text.text = "Não";
                        break;
                    case "GO1":
                        text.text = "Acabou!";
                        break;
                    case "GO2":
                        text.text = "Parabéns!";
                        break;
                    // Worked example: with the index set to 1, an object named "Qy" gets "Sim" and
                    // one named "Qn" gets "Não"; with the index at 0 the same two objects get
                    // "Yes" and "No".
                    case "NGt":
                        text.text = "Nova partida";
                        break;
                    case "MMt":
                        text.text = "Menu principal";
                        break;
                    case "Rt":
                        text.text = "Novo recorde!";
                        break;
                    case "Ft1":
                        text.text = "Todas as fadas encontraram a luz no fim do labirinto. Assim, elas trouxeram paz e harmonia para o mundo, mais uma vez...";
                        break;
                    case "Ft2":
                        text.text = "Muito obrigado por jogar!";
                        break;
                    case "Ft3":
                        text.text = "Toque para continuar";
                        break;
                    case "At":
                        text.text = "Incrível!";
                        break;
                    case "Dt":
                        text.text = "Você conseguiu fazer um novo recorde! Digite o seu nome para registrar.";
                        break;
                    case "Ph":
                        text.text = "seu nome...";
                        break;
                    case "Ct":
                        text.text = "Confirmar";
                        break;
                    // Accented characters in these strings render only if the font assigned to the
                    // Text component contains those glyphs; this method just assigns the string.
                    case "Tst":
                        text.text = "Tema padrão";
                        break;
                    case "Hst":
                        text.text = "Tema terror";
                        break;
                    case "Fst":
                        text.text = "Tema peidos";
                        break;
                    case "NGb":
                        text.text = "Novo jogo";
                        break;
                    case "GTb":
                        text.text = "Tema de jogo";
                        break;
                    case "Cgt":
                        text.text = "Escolha a tema do jogo";
                        break;
                    case "Sdb":
                        text.text = "Padrão";
                        break;
                    case "Hb":
                        text.text = "Terror";
                        break;
                    case "Fsb":
                        text.text = "Peidos";
                        break;
                    case "Hd":
                        text.text = "Este item irá habilitar o tema de terror para o jogo (use fones de ouvido para ter melhor experiência).";
                        break;
                    case "Ht":
                        text.text = "Tema terror";
                        break;
                    case "FSd":
                        text.text = "Este item irá habilitar o tema de peidos para o jogo.";
                        break;
                    case "FSt":
                        text.text = "Tema peidos";
                        break;
                    case "Obs":
                        text.text = "Vá em Jogar e Tema de jogo para ativar.";
                        break;
                    case "LMt":
                        text.text = "Modo local";
                        break;
                    case "Tt1":
                        text.text = "Ajude a pequena fada a encontrar a saída do labirinto.";
                        break;
                    case "Tt2":
                        text.text = "*Toque na fada e arraste para guia-la. Não a arraste contra as paredes.";
                        break;
                    case "Tt3":
                        text.text = "Objetivo: salvar o máximo de fadas que você poder.";
                        break;
                    // This is the tutorial line about using a magic item by tapping its icon.
                    case "Tt4":
                        text.text = "Caso tenha algum item mágico, toque em cima do ícone para usar.";
                        break;
                    case "LSt":
                        text.text = "Começar!";
                        break;
                    case "PLb":
                        text.text = "Modo local";
                        break;
                    case "POb":
                        text.text = "Modo online";
                        break;
                    case "PMb":
                        text.text = "Menu principal";
                        break;
                    case "Pb":
                        text.text = "Jogar";
                        break;
                    case "LRb":
                        text.text = "Rank local";
                        break;
                    // ORb and POb are separate keys with separate strings, so the rank button and
                    // the mode button can be worded differently within one language.
                    case "ORb":
                        text.text = "Rank global";
                        break;
                    case "Sb":
                        text.text = "Loja";
                        break;
                    case "Lb":
                        text.text = "Linguagem";
                        break;
                    case "Cb":
                        text.text = "Créditos";
                        break;
                    case "Qb":
                        text.text = "Sair";
                        break;
                    case "Ldt":
                        text.text = "Escolha a linguagem";
                        break;
                    case "LRt":
                        text.text = "Rank local";
                        break;
                    case "YCH":
                        text.text = "Você atualmente tem";
                        break;
                    case "MSt":
                        text.text = "Escudo mágico";
                        break;
                    case "MSd":
                        text.text = "Esta barreira irá proteger sua fada de colisões. Ganha imunidade por 3 segundos por unidade.";
                        break;
                    case "It":
                        text.text = "Iluminar";
                        break;
                    case "Id":
                        text.text = "Este poder irá iluminar todo o labirinto, por um curto período de tempo.";
                        break;
                    case "ADSt":
                        text.text = "Sem propagandas";
                        break;
                    case "ADSd":
                        text.text = "Este item irá desabilitar as propagandas e dará suporte ao desenvolvedor. Sempre começa com 4 vidas.";
                        break;
                    case "Bb":
                        text.text = "Comprar";
                        break;
                    case "IPt":
                        text.text = "Compra realizada com sucesso!";
                        break;
                    case "Ok":
                        text.text = "Tudo bem!";
                        break;
                    case "Bk":
                        text.text = "Voltar";
                        break;
                    case "Ads":
                        text.text = "Ads ligado";
                        break;
                    case "APd":
                        text.text = "Comprado";
                        break;

                }
                // Ends the Portuguese block so control leaves the outer switch instead of entering
                // case 2.
                break;
            // Index 2 selects the block with Spanish strings; unlike the two blocks above, it has
            // no marker comment.
            case 2:
                // Same lookup as the other blocks. An object whose name appears in the English and
                // Portuguese blocks but not here would keep its previous text when this index is
                // active.
                switch (this.gameObject.name)
                {
                    case "ADv":
                        text.text = "Ver trailer";
                        break;
                    case "ADd":
                        text.text = "(Ver el trailer para ganar elementos mágicos)";
                        break;
                    case "Ems":
                        text.text = "Ops, el video no puede cargar, tal vez tienes problemas de internet. Por favor vuelve a conectarte y prueba más tarde.";
                        break;
                    case "Pt":
                        text.text = "Pausado";
                        break;
                    case "Qt":
                        text.text = "Tu progreso se perderá. ¿De verdad quieres irte?";
                        break;
                    case "Qy":
                        text.text = "Sí";
                        break;
                    case "Qn":
                        text.text = "No";
                        break;
                    case "GO1":
                        text.text = "¡se acabó!";
                        break;
                    case "GO2":
                        text.text = "¡Felicidades!";
                        break;
                    case "NGt":
                        // "NGt" here gives "¡De nuevo!" while "NGb" below gives "Nuevo juego"; the
                        // keys ending in t and in b are distinct entries even when their wording
                        // is related.
                        text.text = "¡De nuevo!";
                        break;
                    case "MMt":
                        text.text = "Menú principal";
                        break;
                    case "Rt":
                        text.text = "¡Nuevo record!";
                        break;
                    case "Ft1":
                        text.text = "Todas las hadas han descubierto la luz al final de los laberintos. Y de esta manera, trajeron paz y armonía al mundo, una vez más...";
                        break;
                    case "Ft2":
                        text.text = "¡Muchas gracias por jugar!";
                        break;
                    case "Ft3":
                        text.text = "¡pulse para continuar!";
                        break;
                    case "At":
                        text.text = "¡Asombroso!";
                        break;
                    case "Dt":
                        text.text = "Acabas de hacer una nueva pontuación! Por favor ingrese su nombre para registrarse.";
                        break;
                    case "Ph":
                        text.text = "tu nombre...";
                        break;
                    case "Ct":
                        text.text = "Enviar";
                        break;
                    case "Tst":
                        text.text = "tema estándar";
                        break;
                    case "Hst":
                        text.text = "tema de terror";
                        break;
                    case "Fst":
                        text.text = "tema de pedos";
                        break;
                    case "NGb":
                        text.text = "Nuevo juego";
                        break;
                    case "GTb":
                        text.text = "Tema del juego";
                        break;
                    case "Cgt":
                        text.text = "Elige el tema de tu juego";
                        break;
                    case "Sdb":
                        text.text = "Estándar";
                        break;
                    case "Hb":
                        text.text = "Terror";
                        break;
                    case "Fsb":
                        text.text = "Pedos";
                        break;
                    case "Hd":
                        text.text = "Este elemento habilitará el tema de terror para el juego (tiene audífonos para una mejor experiencia).";
                        break;
                    case "Ht":
                        text.text = "Tema de terror";
                        break;
                    case "FSd":
                        text.text = "Este elemento habilitará el tema de pedos para el juego.";
                        break;
                    case "FSt":
                        text.text = "Tema de pedos";
                        break;
                    case "Obs":
                        text.text = "Vaya en Jugar y luego Tema de juego para activar.";
                        break;
                    case "LMt":
                        text.text = "Modo local";
                        break;
                    case "Tt1":
                        text.text = "Ayuda al pequeño hada a encontrar la salida del laberinto.";
                        break;
                    case "Tt2":
                        text.text = "*Toque el hada y arrastre para guiarla. No la arrastre contra las paredes";
                        break;
                    case "Tt3":
                        text.text = "Objetivo: salvar a la mayoría de las hadas que puedas.";
                        break;
                    case "Tt4":
                        text.text = "Si tiene algún elemento mágico, toque sobre el icono para usarlo.";
                        break;
                    case "LSt":
                        text.text = "¡Empecemos!";
                        break;
                    case "PLb":
                        text.text = "Modo local";
                        break;
                    case "POb":
                        text.text = "Modo global";
                        break;
                    case "PMb":
                        text.text = "Menú principal";
                        break;
                    case "Pb":
                        text.text = "Jugar";
                        break;
                    case "LRb":
                        text.text = "Ranking local";
                        break;
                    case "ORb":
                        text.text = "Ranking global";
                        break;
                    case "Sb":
                        text.text = "Tienda";
                        break;
                    case "Lb":
                        text.text = "Idioma";
                        break;
                    case "Cb":
                        text.text = "Créditos";
                        break;
                    case "Qb":
                        text.text = "Dejar";
                        break;
                    case "Ldt":
                        text.text = "Elige tu idioma";
                        break;
                    case "LRt":
                        text.text = "Ranking local";
                        break;
                    case "YCH":
                        text.text = "Tu Actualmente tienes";
                        break;
                    case "MSt":
                        text.text = "Escudo mágico";
                        break;
                    case "MSd":
                        text.text = "Esta barrera protegerá a tu hada de las colisiones. Da inmunidad durante 3 segundos por unidad.";
                        break;
                    // Strings are copied exactly as written, including letter case; nothing in
                    // this method capitalises or otherwise changes them before assignment.
                    case "It":
                        text.text = "iluminar";
                        break;
                    case "Id":
                        text.text = "Esta potencia ilumina todo el laberinto durante un breve período de tiempo.";
                        break;
                    case "ADSt":
                        text.text = "Anuncios desactivados";
                        break;
                    case "ADSd":
                        text.text = "Este elemento desactivará los anuncios y brindará soporte a los desarrolladores. Siempre comienza con 4 vidas.";
                        break;
                    case "Bb":
                        text.text = "Comprar";
                        break;
                    case "IPt":
                        text.text = "compra realizada con éxito!";
                        break;
                    case "Ok":
                        text.text = "¡todo bien!";
                        break;
                    case "Bk":
                        text.text = "Vuelta";
                        break;
                    case "Ads":
                        text.text = "Ads ligados";
                        break;
                    case "APd":
                        text.text = "Adquirido";
                        break;
                }
                // Last break of the outer switch. After it the method returns with no other
                // effect, so calling LocalizarTexto again with an unchanged index and name only
                // writes the same string again.
                break;

        }
    }

}
