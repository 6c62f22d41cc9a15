// Stands in for the Unity player: runs the frames, feeds them the player's commands from standard
// input and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host: starts the first scene of the build list, then one command a line until the end of
/// input or a request to quit.
/// </summary>
public static class Programme
{
    private const float DureeImage = 0.02f;

    public static void Main()
    {
        Demarrer();
        Console.WriteLine(Ecran());
        string commande;
        while (!Application.fermetureDemandee && (commande = Console.ReadLine()) != null)
        {
            Executer(commande);
            Console.WriteLine(Ecran());
        }
    }

    public static void Demarrer()
    {
        Scenes.Installer();
        SceneManager.LoadScene(0);
        Moteur.Avancer(DureeImage);
    }

    /// <summary>
    /// Gives the command's input and runs its frames: one, or those of the seconds to wait.
    /// </summary>
    public static void Executer(string commande)
    {
        string[] mots = commande.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int images = 1;
        switch (mots.FirstOrDefault())
        {
            case "clic":
                Input.mousePosition = new Vector3(Nombre(mots[1]), Nombre(mots[2]), 0f);
                Input.boutonSouris = 0;
                break;
            case "clicdroit":
                Input.boutonSouris = 1;
                break;
            case "echap":
                Input.touche = KeyCode.Escape;
                break;
            case "axe":
                Input.axeHorizontal = Nombre(mots[1]);
                break;
            case "attendre":
                images = Math.Max(1, (int)Math.Round(Nombre(mots[1]) / DureeImage));
                break;
            case "bouton":
                Bouton bouton = Scenes.boutons.Find(b => b.name == mots.ElementAtOrDefault(1) && b.gameObject.activeInHierarchy);
                if (bouton == null)
                {
                    Console.WriteLine("Bouton refusé : " + mots.ElementAtOrDefault(1) + " n'est pas à l'écran.");
                }
                else
                {
                    bouton.clic();
                }
                break;
            default:
                Console.WriteLine("Commande inconnue : " + commande);
                break;
        }
        for (int i = 0; i < images; i++)
        {
            Moteur.Avancer(DureeImage);
        }
    }

    /// <summary>
    /// One line of what the screen shows.
    /// </summary>
    public static string Ecran()
    {
        Scene scene = SceneManager.GetActiveScene();
        string ligne = "scene " + scene.name;
        if (scene.buildIndex == 1)
        {
            Animator anim = Scenes.joueur.GetComponent<Animator>();
            MouvementCamera cam = Scenes.cameraJeu.GetComponent<MouvementCamera>();
            ligne += string.Format(CultureInfo.InvariantCulture,
                " | joueur {0} marche {1} attend {2} mort {3} | vie {4:F2} barre {5} | carottes {6} | cles {7} | energie '{8}'"
                + " | camera {9} zoom {10:F2} | porte y {11:F2} profondeur {12:F2} | musique muette {13} | temps {14} | fondu {15:F2} | moulin {16:F2}",
                Scenes.joueur.transform.position, anim.GetBool("joueurMarche"), anim.GetBool("joueurAttend"), anim.GetBool("joueurMort"),
                Scenes.barreVie.value, Scenes.remplissage.enabled, Scenes.texteCarottes.text, Scenes.texteCles.text, Scenes.texteTimer.text,
                Scenes.cameraJeu.transform.position, cam.zoom, Scenes.porte.position.y, Scenes.porte.localScale.z, Scenes.musique.mute,
                Time.timeScale, Scenes.fondu.color.a, Scenes.moulin["Moulin"].speed);
        }
        foreach (GameObject ecran in Scenes.ecrans.Where(e => e.activeInHierarchy))
        {
            ligne += " | ecran " + ecran.name + " [" + string.Join(" ", Scenes.boutons.Where(b => b.transform.parent == ecran.transform).Select(b => b.name)) + "]";
        }
        return ligne;
    }

    private static float Nombre(string texte)
    {
        return float.Parse(texte, CultureInfo.InvariantCulture);
    }
}
