// Stands in for the Unity editor's scene files: builds the two scenes of the build list in code.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A button of a screen; the host calls its action when the player clicks it.
/// </summary>
public class Bouton : Component
{
    /// <summary>
    /// Invoked by the host's "bouton" command, which finds the button by its object's name and only
    /// while that object and every parent are active. The button's name property reads the name of
    /// its GameObject, which AjouterBouton sets.
    /// </summary>
    public Action clic;
}

/// <summary>
/// Builds the menu and the level, every script wired as its fields ask, and keeps what the screen
/// shows.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Holds every screen either scene registers through Ecran. The host prints each one that is
    /// active in the hierarchy, together with the buttons parented directly to it.
    /// </summary>
    public static List<GameObject> ecrans = new List<GameObject>();
    /// <summary>
    /// Holds every button made by AjouterBouton; the host searches it by name when the player
    /// clicks one.
    /// </summary>
    public static List<Bouton> boutons = new List<Bouton>();
    /// <summary>
    /// These fields are set only by ConstruireNiveau and are read by the host and the tests.
    /// ConstruireMenu leaves them as they were, and the host reads them only while the active scene
    /// has build index 1.
    /// </summary>
    public static GameObject joueur;
    public static GameObject cameraJeu;
    public static Text texteCarottes;
    public static Text texteCles;
    public static Text texteTimer;
    public static Slider barreVie;
    public static Image remplissage;
    public static Image fondu;
    public static Transform porte;
    public static AudioSource musique;
    public static Animation moulin;
    public static GameObject canvasPause;
    public static GameObject canvasVictoire;
    public static GameObject gameOverEcran;
    public static GameObject gameOverPanel;

    public static void Installer()
    {
        // Index 0 is the menu that Programme.Demarrer loads first, and index 1 is the level. This
        // must run before any LoadScene call, because an index outside the list is refused and
        // nothing is loaded. SceneManager calls the matching builder when it loads the scene,
        // after emptying the engine's object list.
        SceneManager.listeScenes = new List<(string nom, Action construire)> { ("menuPrincipal", ConstruireMenu), ("niveau", ConstruireNiveau) };
    }

    private static void ConstruireMenu()
    {
        // Both lists are static and outlive a scene load, so they are emptied first. Otherwise a
        // button of the same name left from the previous scene, still active, could be found by
        // the host's "bouton" command.
        ecrans.Clear();
        boutons.Clear();
        GameObject chargements = new GameObject("chargements");
        GameObject menu = Ecran("menu");
        AjouterBouton(menu, "jouer", chargements.AddComponent<ChargementSceneSuivante>().ChargementScene);
        AjouterBouton(menu, "quitter", chargements.AddComponent<QuitterJeu>().Quit);
    }

    private static void ConstruireNiveau()
    {
        ecrans.Clear();
        boutons.Clear();
        // The ground box is 40 wide and centred 20 below the origin, so its top face lies at y = 0
        // and it covers x and z from -20 to 20. The test that clicks at (30, 30) relies on that
        // point being off it.
        GameObject sol = Objet("sol", 0f, 0f, 40f);
        sol.transform.position = new Vector3(0f, -20f, 0f);
        // Layer 8 is the one bit set in the mask 1 << 8 = 256 that the movement script receives
        // below.
        sol.layer = 8;

        // Created before the enemies and the other scripts that receive it, because Ennemi reads
        // this field.
        joueur = Objet("joueur", 0f, 0f, 1f);
        joueur.tag = "Player";
        joueur.AddComponent<NavMeshAgent>();
        joueur.AddComponent<Animator>();
        VieJoueur vie = joueur.AddComponent<VieJoueur>();
        JoueurDeplacement deplacement = joueur.AddComponent<JoueurDeplacement>();
        Joueur ramassage = joueur.AddComponent<Joueur>();

        cameraJeu = new GameObject("camera");
        deplacement.cam = cameraJeu.AddComponent<Camera>();
        deplacement.zoneAutorisee = 1 << 8;
        MouvementCamera mouvement = cameraJeu.AddComponent<MouvementCamera>();
        mouvement.joueur = joueur.transform;
        // With the player at (-4, 0, 0), the camera test expects the camera at (-4, 4, -4), which
        // is the player's position plus four times this offset.
        mouvement.positionCamera = new Vector3(0f, 1f, -1f);

        GameObject carottes = new GameObject("carottes");
        texteCarottes = carottes.AddComponent<Text>();
        carottes.AddComponent<CarotteManager>();
        GameObject cles = new GameObject("cles");
        texteCles = cles.AddComponent<Text>();
        cles.AddComponent<CleManager>();
        texteTimer = new GameObject("timer").AddComponent<Text>();
        GameObject slider = new GameObject("sliderVie");
        barreVie = slider.AddComponent<Slider>();
        // Slider.value clamps to the range 0..6, which bounds what the bar can show.
        barreVie.maxValue = 6f;
        // An empty first child: a depth-first GetComponentInChildren on the slider visits it
        // before zoneRemplissage, whose child holds the only Image under the slider.
        Enfant(slider, "fond");
        remplissage = Enfant(Enfant(slider, "zoneRemplissage"), "remplissage").AddComponent<Image>();
        vie.sliderVie = slider;
        vie.timer = texteTimer;
        vie.carotteManagerGameObject = carottes;

        GameObject fond = new GameObject("fondu");
        fondu = fond.AddComponent<Image>();
        fond.AddComponent<TransitionFond>().joueurGameObject = joueur;
        musique = new GameObject("musique").AddComponent<AudioSource>();

        // One object carries both the carrot script and the key script, and the player's pickup
        // script receives it for both fields.
        GameObject ramasseur = new GameObject("ramasseur");
        ramasseur.AddComponent<CarotteSimple>().carotteManagerGameObject = carottes;
        Cle cle = ramasseur.AddComponent<Cle>();
        cle.joueurGameObject = joueur;
        cle.cleManagerGameObject = cles;
        ramassage.carotteGameObject = ramasseur;
        ramassage.cleGameObject = ramasseur;
        // Places two carrots on the +x axis and four keys; the four keys give the count behind the
        // "n/4" texts the tests expect.
        Objet("carotte", 4f, 0f, 1f).tag = "Carotte";
        Objet("carotte", 8f, 0f, 1f).tag = "Carotte";
        Objet("cle", 0f, 4f, 1f).tag = "Cle";
        Objet("cle", 0f, 8f, 1f).tag = "Cle";
        Objet("cle", -4f, 8f, 1f).tag = "Cle";
        Objet("cle", -8f, 8f, 1f).tag = "Cle";

        // Places three enemies 12 below the origin on z, one of each damage type, at x = -12, 12
        // and 0.
        Ennemi(Ennemis.mortT.mortInstantannee, -12f, -12f);
        Ennemi(Ennemis.mortT.dommageImportant, 12f, -12f);
        Ennemi(Ennemis.mortT.dommageProgressif, 0f, -12f);

        ZoomVille ville = Objet("ville", 12f, 12f, 6f).AddComponent<ZoomVille>();
        ville.joueurGameObject = joueur;
        ville.cameraGameObject = cameraJeu;

        // The door starts at height 1 and depth 3; once four keys are taken, the test expects
        // height 4 and depth 0.5.
        porte = new GameObject("porte").transform;
        porte.position = new Vector3(0f, 1f, 16f);
        porte.localScale = new Vector3(4f, 2f, 3f);
        porte.gameObject.AddComponent<OuverturePortes>().cleManagerGameObject = cles;

        GameObject gestion = new GameObject("gestionJeu");
        canvasVictoire = Ecran("victoire");
        Victoire victoire = Objet("victoire", 0f, 18f, 2f).AddComponent<Victoire>();
        victoire.victoireEcran = canvasVictoire;
        victoire.musique = musique;
        // ChargementMenu and QuitterJeu are added only once, here. The GetComponent calls further
        // down reuse these instances, and they would find nothing if these lines moved below them.
        AjouterBouton(canvasVictoire, "menu", gestion.AddComponent<ChargementMenu>().ChargementSceneMenu);
        AjouterBouton(canvasVictoire, "quitter", gestion.AddComponent<QuitterJeu>().Quit);

        GameObject moulinObjet = new GameObject("Moulin");
        moulin = moulinObjet.AddComponent<Animation>();
        // The state is added before the host reads moulin["Moulin"].speed, because the indexer
        // returns null for a name that was never added.
        moulin.AjouterEtat("Moulin");
        moulinObjet.AddComponent<VitesseAnimation>().anim = moulin;

        gameOverEcran = Ecran("gameOver");
        gameOverPanel = Ecran("panneauGameOver");
        GameOverManager gameOver = gestion.AddComponent<GameOverManager>();
        gameOver.gameOverEcran = gameOverEcran;
        gameOver.gameOverPanel = gameOverPanel;
        gameOver.musique = musique;
        gameOver.joueurGameObject = joueur;
        gameOver.cameraGameObject = cameraJeu;
        AjouterBouton(gameOverPanel, "rejouer", gestion.AddComponent<ChargementSceneGameOver>().ChargementScene);
        AjouterBouton(gameOverPanel, "menu", gestion.GetComponent<ChargementMenu>().ChargementSceneMenu);

        canvasPause = Ecran("pause");
        // Hidden from the start, so the host lists the pause screen and its buttons only once
        // something shows it.
        canvasPause.SetActive(false);
        Pause pause = gestion.AddComponent<Pause>();
        pause.canvasPause = canvasPause.transform;
        pause.canvasVictoire = canvasVictoire.transform;
        pause.joueurGameObject = joueur;
        deplacement.canvasPause = canvasPause.transform;
        AjouterBouton(canvasPause, "reprendre", pause.PauseJeu);
        AjouterBouton(canvasPause, "menu", gestion.GetComponent<ChargementMenu>().ChargementSceneMenu);
        AjouterBouton(canvasPause, "quitter", gestion.GetComponent<QuitterJeu>().Quit);
    }

    /// <summary>
    /// An object at (x, 0, z) with a cubic box.
    /// </summary>
    private static GameObject Objet(string nom, float x, float z, float taille)
    {
        GameObject objet = new GameObject(nom);
        objet.transform.position = new Vector3(x, 0f, z);
        objet.AddComponent<BoxCollider>().size = new Vector3(taille, taille, taille);
        return objet;
    }

    private static void Ennemi(Ennemis.mortT type, float x, float z)
    {
        Ennemis ennemi = Objet("ennemi", x, z, 2f).AddComponent<Ennemis>();
        ennemi.typeDeBlessure = type;
        ennemi.joueurGameObject = joueur;
    }

    private static GameObject Enfant(GameObject parent, string nom)
    {
        GameObject enfant = new GameObject(nom);
        enfant.transform.SetParent(parent.transform);
        return enfant;
    }

    private static GameObject Ecran(string nom)
    {
        GameObject ecran = new GameObject(nom);
        ecrans.Add(ecran);
        return ecran;
    }

    /// <summary>
    /// Each button gets its own child object, named nom, under the screen; this is how the host
    /// matches it by name and by parent.
    /// </summary>
    private static void AjouterBouton(GameObject ecran, string nom, Action clic)
    {
        Bouton bouton = Enfant(ecran, nom).AddComponent<Bouton>();
        bouton.clic = clic;
        boutons.Add(bouton);
    }
}
