/*
 * Drives the game through Programme.Executer, using the same command strings the host reads from
 * standard input, and checks the scene objects, animation flags and texts that Scenes keeps. xUnit
 * builds a new instance for each test, so each constructor restarts the build list from the menu
 * and presses "jouer", and each test begins in a freshly built level. All of this state lives in
 * static fields (scenes, input, time), which is why the assembly turns test parallelization off.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays each job of the game in the example's scenes, with the player's commands.
/// </summary>
public class JeuTests
{
    /// <summary>
    /// Demarrer requests the menu and runs one frame; the click on "jouer" then runs another frame,
    /// after which the level is active, as ChargementDesScenes asserts with build index 1.
    /// </summary>
    public JeuTests()
    {
        Programme.Demarrer();
        Jouer("bouton jouer");
    }

    /// <summary>
    /// Looked up on each access, because reloading the level builds a new player object.
    /// </summary>
    private static VieJoueur Vie
    {
        get { return Scenes.joueur.GetComponent<VieJoueur>(); }
    }

    private static Animator Anim
    {
        get { return Scenes.joueur.GetComponent<Animator>(); }
    }

    /// <summary>
    /// Each command runs at least one frame of 0.02 s; unlike Main, nothing is printed.
    /// </summary>
    private static void Jouer(params string[] commandes)
    {
        foreach (string commande in commandes)
        {
            Programme.Executer(commande);
        }
    }

    [Fact]
    public void ClicSurLeSolEnvoieLeJoueur()
    {
        // Under the top-down camera, screen point (-4, 0) lies over ground point (-4, 0). The
        // single frame this command runs is enough to set the walking flags.
        Jouer("clic -4 0");
        Assert.True(Anim.GetBool("joueurMarche"));
        Assert.False(Anim.GetBool("joueurAttend"));
        // Runs 75 frames. The player ends exactly on the target, because the agent lands on its
        // destination as soon as the remaining gap fits within one step.
        Jouer("attendre 1.5");
        Assert.Equal(new Vector3(-4f, 0f, 0f), Scenes.joueur.transform.position);
        Assert.False(Anim.GetBool("joueurMarche"));
        Assert.True(Anim.GetBool("joueurAttend"));
        Jouer("clic -4 4", "attendre 0.5");
        Assert.True(Anim.GetBool("joueurMarche"));
    }

    [Fact]
    public void ClicSansEffetHorsDuSolEnPauseOuMort()
    {
        // (30, 30) lies off the ground box, and the click between the two Escape presses lands
        // while the game is paused, so the player never leaves the origin.
        Jouer("clic 30 30", "attendre 1", "echap", "clic -4 0", "echap", "attendre 1");
        Assert.Equal(new Vector3(0f, 0f, 0f), Scenes.joueur.transform.position);
        // The enemy at (-12, -12) is the instant-death type; once the player is dead, a further
        // click leaves it where it fell.
        Jouer("clic -12 -12", "attendre 4.5");
        Assert.True(Vie.joueurEstMort);
        Jouer("clic 0 0", "attendre 1");
        Assert.Equal(new Vector3(-12f, 0f, -12f), Scenes.joueur.transform.position);
    }

    [Fact]
    public void CameraSuitEtTourneAutourDuJoueur()
    {
        Jouer("clic -4 0", "attendre 1.5");
        Assert.Equal(new Vector3(-4f, 4f, -4f), Scenes.cameraJeu.transform.position);
        // 44 frames of input turn the camera a quarter turn around the player at (-4, 0, 0). The
        // camera ends at x = 0, level with the player on z, facing -x and downward at about 45
        // degrees.
        Jouer("axe 1", "attendre 0.88", "axe 0");
        Vector3 camera = Scenes.cameraJeu.transform.position;
        Vector3 regard = Scenes.cameraJeu.transform.forward;
        Assert.Equal(0f, camera.x, 0.01f);
        Assert.Equal(0f, camera.z, 0.01f);
        Assert.Equal(-0.707f, regard.x, 0.01f);
        Assert.Equal(-0.707f, regard.y, 0.01f);
    }

    [Fact]
    public void ZoomDansLaVille()
    {
        // The town's box is centred at (12, 12) and is 6 wide; zoom reads 6.5 there and returns to
        // 4 back at the origin.
        Jouer("clic 12 12", "attendre 6");
        Assert.Equal(6.5f, Scenes.cameraJeu.GetComponent<MouvementCamera>().zoom);
        Jouer("clic 0 0", "attendre 6");
        Assert.Equal(4f, Scenes.cameraJeu.GetComponent<MouvementCamera>().zoom);
    }

    [Fact]
    public void CarotteCompteeEtRetiree()
    {
        Jouer("clic 4 0", "attendre 1.5");
        Assert.Equal("1", Scenes.texteCarottes.text);
        // The carrot at (4, 0) was already taken, so a second visit adds nothing; the carrot at
        // (8, 0) is never reached.
        Jouer("clic 0 0", "attendre 1.5", "clic 4 0", "attendre 1.5");
        Assert.Equal("1", Scenes.texteCarottes.text);
    }

    [Fact]
    public void CleCompteeEtSoigneSansDepasserSix()
    {
        // The progressive-damage enemy first lowers life below 5, which leaves room to measure the
        // heal from the key at (0, 4) exactly.
        Jouer("clic 0 -12", "attendre 9", "clic 0 2", "attendre 5");
        float avant = Vie.vie;
        Assert.True(avant < 5f);
        Jouer("clic 0 4", "attendre 1");
        Assert.Equal("1/4", Scenes.texteCles.text);
        Assert.Equal(avant + 1f, Vie.vie, 0.001f);
        // The second key would add another point; the assertion is that life stops at six.
        Jouer("clic 0 8", "attendre 2");
        Assert.Equal("2/4", Scenes.texteCles.text);
        Assert.Equal(6f, Vie.vie);
    }

    [Fact]
    public void PorteOuverteAQuatreClesSeulement()
    {
        // The straight walk to (0, 8) crosses the key at (0, 4), so these two moves pick up three
        // keys; with three, the door has not moved.
        Jouer("clic 0 8", "attendre 3", "clic -4 8", "attendre 2");
        Assert.Equal("3/4", Scenes.texteCles.text);
        Assert.Equal(1f, Scenes.porte.position.y);
        Jouer("clic -8 8", "attendre 2");
        Assert.Equal(4f, Scenes.porte.position.y);
        Assert.Equal(0.5f, Scenes.porte.localScale.z);
    }

    [Fact]
    public void ModeEnergieAvecUneCarotteSeulement()
    {
        Jouer("clicdroit");
        Assert.False(Vie.energieMode);
        Assert.Equal("0", Scenes.texteCarottes.text);
        // A right click with no carrot does nothing; once the carrot is taken, energy mode starts
        // with the timer at "5".
        Jouer("clic 4 0", "attendre 1.5", "clicdroit");
        Assert.True(Vie.energieMode);
        Assert.Equal("5", Scenes.texteTimer.text);
        Jouer("attendre 2");
        Assert.Equal("3", Scenes.texteTimer.text);
        // Once five seconds have passed, the timer text is cleared.
        Jouer("attendre 3.1");
        Assert.Equal("", Scenes.texteTimer.text);
        Assert.Equal(5f, Vie.vie, 0.02f);
    }

    [Fact]
    public void CoupsIgnoresEnModeEnergie()
    {
        // The player ends on the instant-death enemy's spot yet is not dead, since energy mode was
        // switched on by the right click.
        Jouer("clic 4 0", "attendre 1.5", "clic -12 -12", "attendre 4.5", "clicdroit", "attendre 2");
        Assert.Equal(new Vector3(-12f, 0f, -12f), Scenes.joueur.transform.position);
        Assert.False(Vie.joueurEstMort);
    }

    [Fact]
    public void TroisSortesDEnnemis()
    {
        // The heavy-damage enemy at (12, -12) takes between 2 and 3 life over 2.5 s, the
        // progressive one takes 0.4 over 2 s, and the instant one kills.
        Jouer("clic 12 -12", "attendre 5");
        float avant = Vie.vie;
        Jouer("attendre 2.5");
        Assert.InRange(avant - Vie.vie, 2f, 3f);
        Jouer("clic 0 -12", "attendre 4");
        avant = Vie.vie;
        Jouer("attendre 2");
        Assert.Equal(0.4f, avant - Vie.vie, 0.001f);
        Jouer("clic -12 -12", "attendre 4");
        Assert.True(Vie.joueurEstMort);
    }

    [Fact]
    public void VieVideeEtMort()
    {
        Jouer("clic -12 -12", "attendre 4.5");
        Assert.Equal(0f, Scenes.barreVie.value);
        Assert.False(Scenes.remplissage.enabled);
        Assert.True(Vie.joueurEstMort);
        Assert.True(Anim.GetBool("joueurMort"));
        Assert.False(Anim.GetBool("joueurMarche"));
    }

    [Fact]
    public void GameOverApresLaMortSansPause()
    {
        // Escape after death opens no pause. The game-over screen shows at once, but its panel,
        // together with the freeze, the zoom of 2 and the opaque fade, appears only two seconds
        // later.
        Jouer("clic -12 -12", "attendre 4.5", "echap");
        Assert.False(Scenes.canvasPause.activeSelf);
        Assert.True(Scenes.musique.mute);
        Assert.True(Scenes.gameOverEcran.activeSelf);
        Assert.False(Scenes.gameOverPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Jouer("attendre 2");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Scenes.gameOverPanel.activeSelf);
        Assert.Equal(2f, Scenes.cameraJeu.GetComponent<MouvementCamera>().zoom);
        Assert.Equal(1f, Scenes.fondu.color.a);
    }

    [Fact]
    public void PauseParEchapOuReprendre()
    {
        Jouer("echap");
        Assert.True(Scenes.canvasPause.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // The "reprendre" button is a child of the pause screen, so the host accepts it only while
        // that screen is active.
        Jouer("bouton reprendre");
        Assert.False(Scenes.canvasPause.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void VictoireDansLaZoneSansPause()
    {
        // The victory box is at (0, 18); once the player is there, Escape is ignored and time
        // stays frozen.
        Jouer("clic 0 18", "attendre 6", "echap");
        Assert.False(Scenes.canvasPause.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Scenes.musique.mute);
        Assert.True(Scenes.canvasVictoire.activeSelf);
    }

    [Fact]
    public void ChargementDesScenes()
    {
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // Seven seconds after dying leaves time for the game-over panel to appear, so its
        // "rejouer" button is on screen; the reload then resets life, the counters and the time
        // scale.
        Jouer("clic 4 0", "attendre 1.5", "clic -12 -12", "attendre 7", "bouton rejouer");
        Assert.Equal("niveau", SceneManager.GetActiveScene().name);
        Assert.Equal(6f, Vie.vie);
        Assert.Equal("0", Scenes.texteCarottes.text);
        Assert.Equal("0/4", Scenes.texteCles.text);
        Assert.Equal(1f, Time.timeScale);
        // Escape opens the pause screen, whose "menu" button loads the first scene of the build
        // list.
        Jouer("echap", "bouton menu");
        Assert.Equal("menuPrincipal", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuitterFinitLeJeu()
    {
        TextWriter console = Console.Out;
        StringWriter sortie = new StringWriter();
        // Main restarts from the menu by itself. After "bouton quitter", the loop checks the quit
        // flag before reading again, so "bouton jouer" is never read and no level line is printed.
        Console.SetIn(new StringReader("bouton quitter\nbouton jouer\n"));
        Console.SetOut(sortie);
        Programme.Main();
        Console.SetOut(console);
        Assert.True(Application.fermetureDemandee);
        Assert.DoesNotContain("scene niveau", sortie.ToString());
    }

    [Fact]
    public void MoulinAQuatreDixiemes()
    {
        // AnimationState starts at speed 1; the test expects 0.4 once the level has run its first
        // frames.
        Assert.Equal(0.4f, Scenes.moulin["Moulin"].speed);
    }
}
