/*
 * At Awake, picks an aspect ratio for the screen by comparing height over width against fixed
 * thresholds. It stores the result in the static aspectX and aspectY, which start at 9:16. It also
 * offers a greatest-common-divisor helper.
 */
using UnityEngine;

public class ScreenSize : MonoBehaviour
{
    float sizeX;
    float sizeY;

    public static int aspectX = 9;
    public static int aspectY = 16;

    //最大公約数
    public static int Gcd(int a, int b)
    {
        // Euclid's algorithm, with the swap first so that a ≥ b. For example, Gcd(9,16) becomes
        // Gcd(16,9), whose remainders run 7, 2, 1, 0 and which returns 1. Gcd(4,6) returns 2.
        if (a < b)
        {
            return Gcd(b, a);
        }

        int temp;

        while (b != 0)
        {
            temp = a % b;
            a = b;
            b = temp;
        }

        return a;
    }

    void GetAspect()
    {
        sizeX = Screen.width;
        sizeY = Screen.height;
        // Height over width, so portrait screens give values above 1. For example, 1080×2340 gives
        // 2.17, which is ≥ 2.07, so 9:19. 1080×1920 gives 1.78, so 9:16. 1536×2048 gives 1.33, so
        // 3:4. Any ratio below 1.25, including landscape, falls back to 9:16.
        float sc = sizeY / sizeX;
        Debug.Log(sc);

        //16:9：1.7, 4:3：1.333, 1.5：3:2 5:3, 5:4：1.25

        if (sc >= 2.07)
        {
            Debug.Log("19:9");
            aspectX = 9;
            aspectY = 19;
        }
        else if (sc >= 2.0)
        {
            Debug.Log("18:9");
            aspectX = 9;
            aspectY = 18;
        }
        else if (sc >= 1.7)
        {
            Debug.Log("16:9");
            aspectX = 9;
            aspectY = 16;
        }
        else if (sc >= 1.6)
        {
            Debug.Log("16:10");
            aspectX = 10;
            aspectY = 16;
        }
        else if (sc >= 1.5)
        {
            Debug.Log("3:2");
            Debug.Log("5:3");
            aspectX = 2;
            aspectY = 3;
        }
        else if (sc >= 1.33)
        {
            Debug.Log("4:3");
            aspectX = 3;
            aspectY = 4;
        }
        else if (sc >= 1.25)
        {
            Debug.Log("5:4");
            aspectX = 4;
            aspectY = 5;
        }
        else
        {
            Debug.Log("16:9");
            aspectX = 9;
            aspectY = 16;
        }
    }

    void Awake()
    {
        // Called in Awake, so the aspect is set before Start runs on objects loaded with it.
        GetAspect();
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
