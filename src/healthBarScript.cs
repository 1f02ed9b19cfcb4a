using UnityEngine;
using UnityEngine.UI;

public class healthBarScript : MonoBehaviour
{
    private Image healthBar;

    // Start is called before the first frame update
    void Start()
    {
        healthBar = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Fill is health over maxhealth; integer division would give only 0 or 1, hence the cast.
        healthBar.fillAmount = (float)CollisionScript.health / CollisionScript.maxhealth;
    }
}
