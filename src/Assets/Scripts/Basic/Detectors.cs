using UnityEngine;

public class Detectors : MonoBehaviour
{
    MyGameManager gmobj;

    void Awake()
    {
        gmobj = (MyGameManager)FindObjectOfType(typeof(MyGameManager));
    }

    // 100 cash for each whole 10 m/s of the impact; a bump under 10 m/s gives nothing.
    void OnCollisionEnter(Collision collision)
    {
        int score = Mathf.FloorToInt(collision.relativeVelocity.magnitude / 10f) * 100;
        if (score > 0)
        {
            gmobj.GiveScore(score);
        }
    }
}
