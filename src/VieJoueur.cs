using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Owns health, the slider display, energy mode from eating carrots, and the death flag.
/// </summary>
public class VieJoueur : MonoBehaviour
{
    public GameObject sliderVie;
    public bool energieMode;
    public bool joueurEstMort;
    public float vie;
    public float vieDepart = 6f;
    public float energie = 1f;
    public int temps;
    public Text timer;

    private float baisseEnergie;
    private Slider vieSlider;

    public GameObject carotteManagerGameObject;
    private CarotteManager carotteManager;
    
    // Start is called before the first frame update
    void Start()
    {
        carotteManager = carotteManagerGameObject.GetComponent<CarotteManager>();
        vieSlider = sliderVie.GetComponent<Slider>();

        // With the default of 1, energy mode drains 0.2 life per second, or 1 point over its 5 s.
        energie = energie / 5;

        vie = vieDepart; //au départ 6 coeurs
        joueurEstMort = false;
        // Resets time on scene load, since game over, pause and victory leave timeScale at 0.
        Time.timeScale = 1f;
        baisseEnergie = 5f;
        timer.text = string.Empty;
        energieMode = false;

    }

    // Update is called once per frame
    void Update()
    {
        //evite d'aller au delà des coeurs rouges
        if (vie < vieSlider.minValue)
        {
            // Clamps life to the slider range before it is used; damage and healing can push it
            // out of range.
            vie = vieSlider.minValue;
        }
        //evite d'aller au delà des coeurs blancs
        if (vie > vieSlider.maxValue)
        {
            vie = vieSlider.maxValue;
        }

        //si la vie arrive a 0 la barre de vie est cachée
        if (vie == vieSlider.minValue)
        {
            // Hides the fill image of the slider's second child when life is at the minimum.
            sliderVie.transform.GetChild(1).GetComponentInChildren<Image>().enabled = false;
        }

        //active le mode énergie si il mange une carotte
        if (Input.GetMouseButtonDown(1) && carotteManager.carotteStock > 0)
        {
            energieMode = true;
            carotteManager.UtiliserCarotte();
        }

        if (energieMode == true)
        {
            baisseEnergie -= Time.deltaTime;
            // Energy mode costs life over time but blocks EnleveVie damage.
            vie -= energie * Time.deltaTime;
            timer.text = temps.ToString();
        }
        
        // After 5 s of energy mode, it ends and the countdown is rearmed for the next carrot.
        if (baisseEnergie <= 0) {
            energieMode = false;
            baisseEnergie = 5f;
            timer.text = string.Empty;
        }

        vieSlider.value = vie;

        // Rounded remaining seconds, shown on the next frame; for example, 4.4 s shows as 4.
        temps = Mathf.RoundToInt(baisseEnergie);

        // The slider value is compared after clamping, so reaching the minimum triggers death
        // once.
        if (vieSlider.value == vieSlider.minValue && joueurEstMort == false)
        {
            MortJoueur();
        }
    }

    /// <summary>
    /// No clamping here; Update clamps the value to the slider range.
    /// </summary>
    public void RendVie(int soin)
    {
        vie = vie + soin;
    }

    /// <summary>
    /// Ignored entirely during energy mode.
    /// </summary>
    public void EnleveVie(int dommage)
    {
        if (energieMode == false)
        {
            vie = vie - dommage;
        }
            
        
    }

    private void MortJoueur()
    {
        joueurEstMort = true;
    }

}
