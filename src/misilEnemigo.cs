using UnityEngine;

/// <summary>
/// Missile that flies left at a fixed speed; it hurts the player or dies to tank bullets.
/// </summary>
public class misilEnemigo : MonoBehaviour
{
	float x=-8;
	float y;
	int danoArma=5;
	int vidaEnemigo=1;
	int puntosAlMorir = 10;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(x,y));
		y = GetComponent<Rigidbody2D>().velocity.y;
		// The x speed is pinned at x every frame, so the force above never builds up horizontal
		// speed; only the current y is kept.
		GetComponent<Rigidbody2D>().velocity = new Vector2(x, GetComponent<Rigidbody2D>().velocity.y);
		y = GetComponent<Rigidbody2D>().velocity.y;
	}
	void OnTriggerEnter2D(Collider2D other)
	{	//si choca contra el personaje le discrimina vidas
		// Hitting the player deals danoArma (5) and removes the missile without awarding points.
		if(other.tag=="Player"){
			NotificationCenter.DefaultCenter().PostNotification(this, "quitarVidas",danoArma);
			Destroy (gameObject);
		}else if(other.tag=="balaTanque"){//si choca contra las balas que lanza el tanque, cuyos puntos al morir o matar el enemigo suman
			// The damage passed equals the remaining life, so one tank bullet always kills.
			AplicarDano(vidaEnemigo);
		}
	}
	void AplicarDano(int danoRecibido){
		if (danoRecibido < vidaEnemigo) {
			vidaEnemigo = vidaEnemigo - danoRecibido;	
		}else if (vidaEnemigo > 0 && (danoRecibido == vidaEnemigo || danoRecibido > vidaEnemigo) ) {
			vidaEnemigo = vidaEnemigo - danoRecibido;
			// Points are only posted on the killing hit.
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", puntosAlMorir);
			Destroy (gameObject);
		}
	}
}
