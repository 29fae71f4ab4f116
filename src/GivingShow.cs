using UnityEngine;

/// <summary>
/// Fades its UILabel from alpha 1 to below 0 in 0.02 steps every 0.05 s, about 51 ticks or 2.5 s,
/// then destroys its own GameObject.
/// </summary>
public class GivingShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
        InvokeRepeating("Move", 0f, 0.05f);
	}
	float alpha=1f;
	// Update is called once per frame
	void Update () {

    }

    void Move()
    {
        alpha -= 0.02f;
        gameObject.GetComponent<UILabel>().alpha = alpha;
        if (alpha < 0f)
        {
            Destroy(gameObject);
            // The repeating Move must be cancelled along with the destroy so it is not called
            // again on this object.
            CancelInvoke("Move");
        }
    }
}
