using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class explosionScript : MonoBehaviour
{
  // Start is called before the first frame update
    void Start()
    {
      StartCoroutine(gameover());
    }

    // Update is called once per frame
    void Update()
    {

    }

  /// <summary>
  /// Waits one real second, so the delay still passes if timeScale is 0, and then signals a crash
  /// to all three level handlers and to GameSceneButtonScript.
  /// </summary>
  IEnumerator gameover()
  {
    // Realtime wait lets the explosion play before the game freezes.
    yield return new WaitForSecondsRealtime(1);
    GameOverScript2.wrecked = true;
    GameOverScript2Lv2.wreckedLv2 = true;
    GameOverScript2Lv3.wrecked = true;
    GameSceneButtonScript.crashed = true;
    gameObject.SetActive(false);
  }
}
