/*
 * Runs the player plane: Start sets health and fuel capacity from the saved plane number, and
 * Update drains fuel and checks for a crash. The collision and trigger callbacks apply damage,
 * refuel, heal and pay coins by the scene's build index. Its static fields are state that the fuel
 * bar and game-over scripts read, and a run ends when it raises the no-fuel flags or spawns the
 * explosion prefab.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollisionScript : MonoBehaviour
{
    public AudioSource source;
    public AudioClip collision;
    public AudioClip coin;
    public AudioClip collectible;
    public static int health;
    public static int maxhealth;
    /// <summary>
    /// Whole units of fuel left, truncated from fuel each frame (49.7 gives 49); read with maxfuel
    /// to get the fuel bar fraction.
    /// </summary>
    public static int currentfuel;
    public static int maxfuel;
    private float fuel;
    public static int coins;
    /// <summary>
    /// Start does not reset this, so it keeps growing across runs in the same session; the
    /// game-over scripts save it under "totalcoins".
    /// </summary>
    public static int totalcoins;
    public GameObject explosionPrefab;
    private GameObject explosion;

    //scene no
    private int PlaneNO;
    private int sceneNo;
    // Start is called before the first frame update
    void Start()
    {
      sceneNo = SceneManager.GetActiveScene().buildIndex;
      // Defaults to plane 1 when nothing is saved. A number outside 1 to 8 leaves both static
      // maxima at their previous values, which are 0 if they were never set.
      PlaneNO = PlayerPrefs.GetInt("Plane.NO", 1);

      if (PlaneNO == 1)
        {
            maxhealth = 100;
            maxfuel = 50;
        }
        else if (PlaneNO == 2)
        {
            maxhealth = 100;
            maxfuel = 75;
        }
        else if (PlaneNO == 3)
        {
            maxhealth = 125;
            maxfuel = 50;
        }
        else if (PlaneNO == 4)
        {
            maxhealth = 150;
            maxfuel = 50;
        }
        else if (PlaneNO == 5)
        {
            maxhealth = 150;
            maxfuel = 50;
        }
        else if (PlaneNO == 6)
        {
            maxhealth = 200;
            maxfuel = 75;
        }
        else if (PlaneNO == 7)
        {
            maxhealth = 200;
            maxfuel = 75;
        }
        else if (PlaneNO == 8)
        {
            maxhealth = 300;
            maxfuel = 1000;
        }

        coins = 0;
        health = maxhealth;
        fuel = maxfuel;
    }

    // Update is called once per frame
    void Update()
    {
      if (fuel > maxfuel)
      {
          fuel = maxfuel;
      }
      // Drains one unit per scaled second, so a 50-unit tank lasts 50 seconds; the drain stops
      // when Time.timeScale is 0.
      fuel -= Time.deltaTime;
      currentfuel = (int)fuel;

      // Deactivating the plane stops this Update, and the null check guards the spawn, so each
      // crash creates one explosion.
      if (health <= 0 && explosion == null){
        gameObject.SetActive(false);
        explosion = Instantiate(explosionPrefab, transform.position, Quaternion.identity);
      }

      // At zero fuel the flags of all three levels are raised every frame until Time.timeScale
      // is 0, when the drain stops.
      if (fuel <= 0)
        {
            GameOverScript.nofuel = true;
            GameOverScriptLv2.nofuel = true;
            GameOverScriptLv3.nofuel = true;
        }
    }

    void OnCollisionEnter2D (Collision2D c)
    {
      if (c.gameObject.tag == "mountain")
      {
        // Retagging means each obstacle deals damage only once. Only the sound depends on soundOn;
        // the damage below applies either way.
        c.gameObject.tag = "nodamage";
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(collision);
          // Damage doubles with each level by build index (15, 30, 60), and other scenes take
          // none. Health can go below 0, and Update treats that as a crash.
          if (sceneNo == 1)
          {
            health -= 15;
          }
          else  if (sceneNo == 2)
          {
            health -= 30;
          }
          else if (sceneNo == 3)
          {
            health -= 60;
          }
      }

      if (c.gameObject.tag == "prop" || c.gameObject.tag == "tree")
      {
        c.gameObject.tag = "nodamage";
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(collision);
          if (sceneNo == 1)
          {
            health -= 5;
          }
          else if (sceneNo == 2)
          {
            health -= 10;
          }
          else if (sceneNo == 3)
          {
            health -= 20;
          }
      }

    }

    void OnTriggerEnter2D (Collider2D c)
    {
      if (c.gameObject.tag == "cloud")
      {
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(collision);
        c.gameObject.tag = "nodamage";

          if (sceneNo == 1)
          {
            health -= 5;
          }
          else if (sceneNo == 2)
          {
            health -= 10;
          }
          else if (sceneNo == 3)
          {
            health -= 20;
          }
      }

      if (c.gameObject.tag == "raincloud")
      {
        c.gameObject.tag = "nodamage";
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(collision);
          if (sceneNo == 1)
          {
            health -= 15;
          }
          else if (sceneNo == 2)
          {
            health -= 30;
          }
          else if (sceneNo == 3)
          {
            health -= 60;
          }
      }

      if (c.gameObject.tag == "fuel")
      {
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(collectible);
        fuel = maxfuel;
        Destroy(c.gameObject);
      }

      if (c.gameObject.tag == "coin")
      {
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(coin);
          // Coins pay 1, 2 or 3 by level. In any other scene the sound plays, but the coin is
          // neither counted nor destroyed.
          if (sceneNo == 1)
          {
            coins += 1;
            totalcoins += 1;
            Destroy(c.gameObject);
          }
          else if (sceneNo == 2)
          {
            coins += 2;
            totalcoins += 2;
            Destroy(c.gameObject);
          }
          else if (sceneNo == 3)
          {
            coins += 3;
            totalcoins += 3;
            Destroy(c.gameObject);
          }
      }

      if (c.gameObject.tag == "gear")
      {
        if (MuteButtonScript.soundOn == 1)
          source.PlayOneShot(collectible);
        health = maxhealth;
        Destroy(c.gameObject);
      }

    }
}
