using UnityEngine;
using UnityEngine.UI;

public class fuelBarScript : MonoBehaviour
{
    private Image fuelBar;
    // Start is called before the first frame update
    void Start()
    {
      fuelBar = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
      // Gives a fill between 0 and 1, e.g. 25/50 = 0.5.
      fuelBar.fillAmount = (float)CollisionScript.currentfuel / CollisionScript.maxfuel;
    }
}
