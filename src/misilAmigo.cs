/*
 * Flies right at a fixed 4 per second, with vertical motion left to physics. A trigger with any
 * tag outside the excluded list posts "aplicarDanoAmigo" with 1 and destroys it.
 */
using UnityEngine;

public class misilAmigo : MonoBehaviour {

    float y;
    float x = 4;
    int dano = 1;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(x, y));
        // y is read before x is reset, so next frame's force uses this frame's vertical speed.
        y = GetComponent<Rigidbody2D>().velocity.y;
        GetComponent<Rigidbody2D>().velocity = new Vector2(x, GetComponent<Rigidbody2D>().velocity.y);
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag != "Untagged" && other.tag != "Player" && other.tag != "Suelo" && other.tag != "Montana")
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "aplicarDanoAmigo", dano);
            Destroy(gameObject);
        }
    }
}
