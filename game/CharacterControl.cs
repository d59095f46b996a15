using UnityEngine;

public class CharacterControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider collider)
	{
		GameObject otherGameObject = collider.gameObject;
		string name = otherGameObject.name;

		// Le joueur à touché un piege de type feux
		if (name.Contains("_piege_feux"))
		{	
			// Est ce qu'il est allumé ?
			BlocFire blocFire = (BlocFire)otherGameObject.GetComponent(typeof(BlocFire));
			// Fire tiles kill only while the flame is burning, so this is checked every frame the
			// player stays inside the trigger, not only on entry.
			if (blocFire.bFireBurn) {

				// Dead !
				GameManager gameManager = GameManager.GetInstance ();
				gameManager.SetState (GameManager.GlobalState.DieScreen);
			}
		}
	}

	void OnTriggerEnter(Collider collider)
	{	
		GameObject otherGameObject = collider.gameObject;
		string name = otherGameObject.name;

		// The exit tile gets its trigger in InitGame only because its name is exactly "sol_sorti";
		// renaming it in the scene breaks the win condition.
		if (name == "sol_sorti") {
			// Fin du jeu !
			GameManager gameManager = GameManager.GetInstance();
			gameManager.SetState(GameManager.GlobalState.WinScreen);
		}

		// Le joueur à touché un piege de type feux
		else if (name.Contains("_piege_feux")) 
		{	
			BlocFire blocFire = (BlocFire)otherGameObject.GetComponent(typeof(BlocFire));
			// Entering a fire tile only starts its coroutine; death comes later from OnTriggerStay
			// once bFireBurn turns true.
			StartCoroutine(blocFire.Fire());
		}

		// Le joueur à touché un piege de type lazer
		else if (name.Contains("_piege_lazer"))
		{

			// Tentative d'esquive si et seulement si le joueur est accroupis
			// en peu en tricheur
			GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
			print (go.transform.localPosition.y);
			// The laser fires and kills only when the camera stands above 1.5; a crouched player
			// passes.
			if (go.transform.localPosition.y > 1.5f) {
				BlocLaser blocLaser = (BlocLaser)otherGameObject.GetComponent (typeof(BlocLaser));
				StartCoroutine (blocLaser.Fire ());

				// Dead !
				GameManager gameManager = GameManager.GetInstance ();
				gameManager.SetState (GameManager.GlobalState.DieScreen);
			}
		}

		// Le joueur à touché un piege de type pics
		else if (name.Contains("_piege_pic")) 
		{
			// Spikes always kill on entry; the coroutine only plays the trap's own effect.
			BlocPics blocPics = (BlocPics)otherGameObject.GetComponent(typeof(BlocPics));
			StartCoroutine(blocPics.Fire());

			// Dead !
			GameManager gameManager = GameManager.GetInstance ();
			gameManager.SetState (GameManager.GlobalState.DieScreen);
		}
	}
}
