using UnityEngine;

/// <summary>
/// Swaps the sprite to match the tank's weapon every frame: 2 and 3 have their own sprites, any
/// other value uses sprite1.
/// </summary>
public class cambiarSprite : MonoBehaviour {

	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	SpriteRenderer spriteRenderer;
	public ControlarPersonaje arma;
	int armaActual;
	
	// Use this for initialization
	void Start () {
		arma = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();
		spriteRenderer = GetComponent<SpriteRenderer>();
		if (spriteRenderer.sprite == null)
	    {
	        //set the sprite with some texture before the game runs
	        spriteRenderer.sprite = sprite1;
	    }	

	}
	
	// Update is called once per frame
	void Update () {
		armaActual = arma.armaActual;
		switch (armaActual) {
		case 2:
			spriteRenderer.sprite = sprite2;										//sprite del arma gorda
			break;
		case 3:
			spriteRenderer.sprite = sprite3;										//sprite del arma multiple
			break;
		default:
			spriteRenderer.sprite = sprite1;										//sprite del arma normal
			break;
		}
	
	}
}
