/*
 * Waits for Y or N to store the FootMoov choice as 1 or 0, saves it so Player can read it in a
 * later scene, and loads the next level in build order.
 */
using UnityEngine;

public class UseFootMoov : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Y))
        {
            PlayerPrefs.SetInt("FootMoov", 1);
            PlayerPrefs.Save();
            Debug.Log(PlayerPrefs.GetInt("FootMoov"));
            Debug.Log(PlayerPrefs.HasKey("FootMoov"));
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        if (Input.GetKeyDown(KeyCode.N))
        {
            PlayerPrefs.SetInt("FootMoov", 0);
            PlayerPrefs.Save();
            Debug.Log(PlayerPrefs.GetInt("FootMoov"));
            Debug.Log(PlayerPrefs.HasKey("FootMoov"));
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
