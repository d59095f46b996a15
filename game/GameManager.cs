using UnityEngine;

/// <summary>
/// Drives the start, play, win and death screens and turns player input on or off to match.
/// </summary>
public class GameManager : MonoBehaviour {

	public enum GlobalState
	{
		None = 0,
		StartScreen = 1,
		InGame = 2,
		WinScreen = 3,
		DieScreen = 4
	};

	public GlobalState m_GlobalState = GlobalState.StartScreen;

	public Texture mStartScreen;

	public Texture mWinScreen;

	public Texture mDeathScreen;

	// Use this for initialization
	void Start () {

		m_GlobalState = GlobalState.StartScreen;
		ActivatePlayerControls (false);
	}

	/// <summary>
	/// Activates the player controls.
	/// </summary>
	/// <param name="bActivate">If set to <c>true</c> the controls are enabled.</param>
	void ActivatePlayerControls(bool bActivate)
	{
		// Looked up by the exact scene name; if that object is absent, Find returns null and the
		// component access that follows throws.
		GameObject go = GameObject.Find ("First Person Controller");
		((MonoBehaviour)go.GetComponent ("MouseLook")).enabled = bActivate;
		((MonoBehaviour)go.GetComponent ("CharacterMotor")).enabled = bActivate;

		// The true argument also reaches inactive children, so a MouseLook on a disabled child
		// still gets switched.
		foreach (MouseLook mouseLook in go.GetComponentsInChildren(typeof(MouseLook),true)) {
			mouseLook.enabled = bActivate;
		}
	}

	// Update is called once per frame
	void Update () {
	
		// Check if user control is hit
		bool bEnter = Input.GetButtonDown ("Enter");

		switch (m_GlobalState) {
		case GlobalState.StartScreen:
			{
				if (bEnter)
				{
					// Start Game !
					m_GlobalState = GlobalState.InGame;
					ActivatePlayerControls(true);
				}

			}
			break;
		case GlobalState.InGame:
			{

			}
			break;
		case GlobalState.WinScreen:
		// Win and death share one branch: Enter goes straight back to InGame without moving the
		// player or resetting traps.
		case GlobalState.DieScreen:
			{

				if (bEnter)
				{
					// Restart!
					m_GlobalState = GlobalState.InGame;
					ActivatePlayerControls(true);
				}

			}
			break;
		default:
			{

			}
			break;
		}
	}

	/// <summary>
	/// Sets the state.
	/// </summary>
	/// <param name="state">State.</param>
	public void SetState(GlobalState state)
	{
		m_GlobalState = state;
		// Leaving play always disables controls, so a trap death freezes the player until Enter is
		// pressed.
		if (m_GlobalState == GlobalState.StartScreen ||
		    m_GlobalState == GlobalState.WinScreen ||
		    m_GlobalState == GlobalState.DieScreen) {
			ActivatePlayerControls(false);
		}
	}

	/// <summary>
	/// Draws the full-screen texture of the current state.
	/// </summary>
	void OnGUI()
	{
		switch (m_GlobalState) {
		case GlobalState.StartScreen:
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),mStartScreen);
		}
		break;
		case GlobalState.WinScreen:
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),mWinScreen);
		}

		break;
		case GlobalState.DieScreen:
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),mDeathScreen);
			}
			break;
		default:
			{
					
			}
			break;
		}
		
	}

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static GameManager GetInstance()
	{
		// Every call does a scene-wide Find by name; the manager must sit on an object named
		// "Gameplay".
		GameObject go = GameObject.Find ("Gameplay");
		GameManager gameManager = (GameManager)go.GetComponent ("GameManager");
		return(gameManager);
	}
}
