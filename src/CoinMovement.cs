/*
 * Spawns short bursts of coins at CoinsPosition when any of three PlayerPrefs string flags reads
 * "True". Start first resets all three flags to "False". Update then gives each flag its own timer
 * and calls InstantiateCoins during that flag's first two seconds.
 */
using UnityEngine;

public class CoinMovement : MonoBehaviour
{

    public GameObject CoinsPrefab;
    public GameObject CoinsPosition;
    float time;
    float time1;
    float time2;
    float time3;

    void Start()
    {
        PlayerPrefs.SetString("AudianceDropped", "False");
        PlayerPrefs.SetString("AudianceDropped1", "False");
        PlayerPrefs.SetString("AudianceDropped2", "False");

        //------------------------initialize time variables-------------------------
        time = 0;
        time1 = 0;
        time2 = 0;
        time3 = 0;
    }

    void Update()
    {
        if (PlayerPrefs.GetString("AudianceDropped") == "True")
        {
            // The timer is only zeroed in Start, so each flag yields one burst per Start.
            time = time + Time.deltaTime;

            if (time <= 2)
            {
                // Spawns follow the global frame count: at 60 fps two seconds is about 120 frames,
                // so about 8 coins per flag.
                if (Time.frameCount % 15 == 0)
                {
                    InstantiateCoins();
                }
            }
        }

        if (PlayerPrefs.GetString("AudianceDropped1") == "True")
        {
            time1 = time1 + Time.deltaTime;

            if (time1 <= 2)
            {
                if (Time.frameCount % 15 == 0)
                {
                    InstantiateCoins();
                }
            }
        }

        if (PlayerPrefs.GetString("AudianceDropped2") == "True")
        {
            time2 = time2 + Time.deltaTime;

            if (time2 <= 2)
            {
                if (Time.frameCount % 15 == 0)
                {
                    InstantiateCoins();
                }
            }
        }
    }
    //---------------------------------------------------------------------------------------

    void InstantiateCoins()
    {
        GameObject Clone = (GameObject)Instantiate(CoinsPrefab, CoinsPosition.transform.position, Quaternion.identity);
        // Each clone destroys itself three seconds after spawning.
        Destroy(Clone, 3);
    }
}
