using UnityEngine;

/// <summary>
/// Sets up the scene once at start: tiles named "sol_" gain colliders, trap tiles gain their trap
/// component and sound, and the " Controller" object gains CharacterControl.
/// </summary>
public class InitGame : MonoBehaviour {

	public AudioClip gazSound;

	public AudioClip fireSound;

	public AudioClip picsSound;

	public AudioClip laserIdleSound;

	public AudioClip laserSound;

	/// <summary>
	/// Laser emitters are raised by this amount on their local z axis.
	/// </summary>
	private float lazerHeight = 0.8f;

	// Use this for initialization
	void Start () {

		GameObject template_fire = GameObject.FindGameObjectWithTag ("FireTemplate");

		// The loop relies only on names, so tile and emitter naming in the scene decides which
		// traps exist.
		foreach (GameObject go in FindSceneObjectsOfType (typeof(GameObject)))
		{
			// Object from where the ray has been fired
			if(go.name.StartsWith("lazer"))
			{
				go.transform.Translate(0,0,lazerHeight);
			}

			// Object where the ray will bounce
			if(go.name.StartsWith("sol_"))
			{
				// Every floor tile gets a solid mesh collider; trap and exit tiles also get a
				// trigger box on top.
				go.AddComponent(typeof(MeshCollider));

				// Add box collider to handle special event
				if(go.name.Contains("_piege_") || go.name == "sol_sorti")
				{
					BoxCollider collider = (BoxCollider)go.AddComponent(typeof(BoxCollider));
					collider.isTrigger  = true;
					// Default trigger is 2 by 2 by 2, centred 1 unit up on local z; fire widens it
					// to 4 by 4, laser to 3 by 3.
					collider.size = new Vector3(2,2,2);
					collider.center  = new Vector3(0,0,1);

					// Feux
					if(go.name.Contains("_piege_feux"))
					{
						// Fix the size of the box collider
						collider.size = new Vector3(4,4,2);

						// Add a child component to make it fire
						BlocFire blocFire = (BlocFire)go.AddComponent(typeof(BlocFire));
						blocFire.fireSound = fireSound;

						// Add gaz sound
						AudioSource audio = (AudioSource)go.AddComponent(typeof(AudioSource));
						audio.clip   = gazSound;
						audio.loop = true;
						audio.maxDistance = 12;
						audio.rolloffMode = AudioRolloffMode.Linear;
						audio.volume = 1.0f;
						audio.Play();

						// Eight flame emitters are placed, four per side at x = -2.45 and x =
						// 2.45; the second row is turned 180 degrees about local z so it faces the
						// first.
						float firez = 2.16f;

						// First row
						GameObject newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(-2.45f,1.62f,firez),Space.Self);

						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(-2.45f,0.51f,firez),Space.Self);

						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(-2.45f,-0.49f,firez),Space.Self);

						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(-2.45f,-1.58f,firez),Space.Self);

						// Second row
						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(2.45f,1.62f,firez),Space.Self);
						newFire.transform.Rotate(Vector3.forward,180);

						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(2.45f,0.51f,firez),Space.Self);
						newFire.transform.Rotate(Vector3.forward,180);

						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(2.45f,-0.49f,firez),Space.Self);
						newFire.transform.Rotate(Vector3.forward,180);

						newFire = (GameObject)Instantiate(template_fire, go.transform.position, go.transform.localRotation);
						newFire.transform.parent =  go.transform;
						newFire.transform.Translate(new Vector3(2.45f,-1.58f,firez),Space.Self);
						newFire.transform.Rotate(Vector3.forward,180);

					}

					// Pics
					if(go.name.Contains("_piege_pic"))
					{
						// Add a child component to pop
						BlocPics blocPics = (BlocPics)go.AddComponent(typeof(BlocPics));
						blocPics.picsSound = picsSound;

						// Pas de son si on les a pas découvert
						go.AddComponent(typeof(AudioSource));
					}

					// laser
					if(go.name.Contains("_piege_lazer"))
					{
						// Fix the size of the box collider
						collider.size = new Vector3(3,3,2);

						// Add a child component to make it pop
						BlocLaser blocLaser = (BlocLaser)go.AddComponent(typeof(BlocLaser));
						blocLaser.laserSound = laserSound;

						// Add sound
						AudioSource audio = (AudioSource)go.AddComponent(typeof(AudioSource));
						audio.clip   = laserIdleSound;
						audio.loop = true;
						audio.maxDistance = 12;
						audio.rolloffMode = AudioRolloffMode.Linear;
						audio.volume = 1.0f;
						audio.Play();
					}
				}
			}

			// Player object
			if(go.name.EndsWith(" Controller"))
			{
				// CharacterControl is attached here, so its trigger handlers exist only for
				// objects whose name ends in " Controller".
				go.AddComponent("CharacterControl");
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
