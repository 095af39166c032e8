/*
 * Runs a cloth-making sequence on one canvas: the player picks one of five cloths, then uses
 * shower, iron, chowk and sessor tools, moves to a stitching view, and finally loads the
 * "MommyDecoration" scene. Progress lives in private bool flags that each step sets to unlock the
 * next, plus clothSelector (1 to 5), which picks the cloth, pieces and stitching object every
 * later step touches. Button handlers start steps, while Update polls animator state names every
 * frame and, on reaching a named state, plays sounds or starts the removal coroutines. One-shot
 * flags keep each of those reactions to a single firing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ClothSelectionController : MonoBehaviour
{

	#region Variables
	public GameObject blueCloth;
	public GameObject greenCloth;
	public GameObject pinkCloth;
	public GameObject orangeCloth;
	public GameObject yellowCloth;
	
	public Sprite blueClothPress;
	public Sprite greenClothPress;
	public Sprite pinkClothPress;
	public Sprite orangeClothPress;
	public Sprite yellowClothPress;

	public GameObject clothContainer;
	public GameObject cuttingTools;

	/// <summary>
	/// Set by any of the five colour handlers and never cleared, so NextButton treats the cloth
	/// step as done from then on.
	/// </summary>
	bool clothSelected;

	bool useIron;
	bool useIronInGame;
	bool useChowkInGame;

	public GameObject inGameShower;
	public GameObject inGameIron;
	public GameObject inGameChowk;
	public GameObject inGameSessor;
	
	public GameObject waterSpry;
	public GameObject waterSpry1;
	public GameObject waterSpry2;

	bool isUseChowk;

	bool useSessor;
	bool nextScene;
	bool nextButtonOneTimeAppear;

	/// <summary>
	/// Public so another component can set it; Update drives the water fade only while it is true.
	/// </summary>
	public bool ironCollision;
	public Canvas myCanvas;
	/// <summary>
	/// Scratch output of the screen-to-canvas conversion in Update, shared by the iron and chowk
	/// drag code.
	/// </summary>
	private Vector2 pos;

	float ironingTime=0;
	/// <summary>
	/// minimum and maximum are the alpha end points and duration is the fade length in seconds that
	/// RemoveWater feeds to SmoothStep; fading runs from maximum down to minimum.
	/// </summary>
	public float minimum = 0.0f;
	public float maximum = 1f;
	public float duration = 2.0f;
	private float startTime = 0.1f;

	/// <summary>
	/// 0 until a colour is picked, then 1 blue, 2 green, 3 pink, 4 orange, 5 yellow; the value
	/// minus one indexes stichingCloth, and the value picks which Peices array
	/// CuttingPeicesController animates.
	/// </summary>
	int clothSelector;

	/// <summary>
	/// Each element needs an Image and a BoxCollider2D; Update ends the iron step as soon as any
	/// element's alpha is exactly 0.
	/// </summary>
	public GameObject[] waters;
	public GameObject stichingBlueCloth;
	public GameObject stichingGreenCloth;
	public GameObject stichingPinkCloth;
	public GameObject stichingOrangeCloth;
	public GameObject stichingYellowCloth;

	public GameObject stichingDots;
	/// <summary>
	/// Public and only read here: the chowk step ends on the frame it equals exactly 4.
	/// </summary>
	public int stichesCounter = 0;

	/// <summary>
	/// Each Peices array is indexed 0 to 3, one element per sessor stage, so it needs at least four
	/// entries.
	/// </summary>
	public GameObject[] bluePeices;
	public GameObject[] greenPeices;
	public GameObject[] pinkPeices;
	public GameObject[] orangePeices;
	public GameObject[] yellowPeices;

	public GameObject mainScene;
	public GameObject stichingScene;

	public AudioClip waterSpraySound;
	public AudioClip completeSound;
	
 
	bool waterOneSound;
	bool waterTwoSound;
	bool waterThreeSound;
	bool ironComplete;
	bool chowkComplete;
	bool cuttingComplete;



	


	public GameObject showerButtonAnimator;
	public GameObject ironButtonAnimator;
	public GameObject chowkButtonAnimator;
	public GameObject sessorButtonAnimator;
	public GameObject firstNextButton;
	public GameObject name;


	public GameObject needle;

	/// <summary>
	/// Indexed by clothSelector minus one, so it must hold five objects in the blue, green, pink,
	/// orange, yellow order of the colour handlers.
	/// </summary>
	public GameObject[] stichingCloth;
	public GameObject stichingMachineButton;
	public GameObject nextButton;
	public GameObject[] stichingMachineDots;
	#endregion

	#region Start() method
	void Start ()
	{
		// Button animators start disabled so the buttons stay still until the step that unlocks
		// each one re-enables its animator.
		showerButtonAnimator.GetComponent<Animator>().enabled = false;
		ironButtonAnimator.GetComponent<Animator>().enabled = false;
		chowkButtonAnimator.GetComponent<Animator>().enabled = false;
		sessorButtonAnimator.GetComponent<Animator>().enabled = false;
		firstNextButton.GetComponent<Animator>().enabled = false;
		nextButton.GetComponent<Animator>().enabled = false;

		//google analytics code
		UniversalAnalytics.LogScreenView(Application.loadedLevelName);

		blueCloth.SetActive (false);
		greenCloth.SetActive (false);
		pinkCloth.SetActive (false);
		orangeCloth.SetActive (false);
		yellowCloth.SetActive (false);
		clothContainer.SetActive (true);
		cuttingTools.SetActive (false);
		inGameShower.SetActive (false);

		waterSpry.SetActive (false);
		waterSpry1.SetActive (false);
		waterSpry2.SetActive (false);

		inGameIron.SetActive (false);
		inGameChowk.SetActive (false);
		
		stichingBlueCloth.SetActive (false);
		stichingGreenCloth.SetActive (false);
		stichingPinkCloth.SetActive (false);
		stichingOrangeCloth.SetActive (false);
		stichingYellowCloth.SetActive (false);

		// The iron and chowk animators stay off here and are only switched on when their step
		// finishes, in Update and RemoveChowk.
		inGameIron.GetComponent<Animator>().enabled = false;
		inGameChowk.GetComponent<Animator>().enabled = false;

		stichingDots.SetActive (false);

		inGameSessor.SetActive (false);

		stichingScene.SetActive (false);
		mainScene.SetActive (true);

		needle.GetComponent<Animator>().enabled = false;

		// Every stitching cloth starts hidden; NextButton shows only the one matching
		// clothSelector.
		for (int i = 0; i < stichingCloth.Length; i++)
		{
			stichingCloth[i].SetActive (false);
		}

		stichingMachineButton.GetComponent<Animator>().enabled = false;

		nextButton.SetActive (false);

		for (int i = 0; i < stichingMachineDots.Length; i++)
		{
			stichingMachineDots [i].SetActive (false);

		}
	}
	#endregion

	#region Update() method
	void Update ()
	{	
		// Dragging only happens while the left button is held; the screen point is mapped into the
		// canvas rect and back to world space, so the tool follows the pointer under the canvas
		// camera.
		if(Input.GetMouseButton(0)) 
		{
			if(useIronInGame)
			{
				RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, Input.mousePosition,myCanvas.worldCamera, out pos);
				inGameIron.transform.position = myCanvas.transform.TransformPoint(pos);
			}
			if(useChowkInGame)
			{
				RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				inGameChowk.transform.position = myCanvas.transform.TransformPoint(pos);
			}
		}

		// The three shower checks run every frame, but each flag limits its spray-and-sound
		// reaction to the first frame the state is seen; reaching the last state also starts
		// RemoveShower.
		if(inGameShower.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("FirstAnimationComplteShower") && inGameShower.activeInHierarchy && !waterOneSound)
		{

			AudioSource.PlayClipAtPoint (waterSpraySound, this.transform.position);
			waterSpry.SetActive (true);
			waterOneSound = true;
		}
		if(inGameShower.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SecondAnimationComplete") && inGameShower.activeInHierarchy && !waterTwoSound)
		{
			
			AudioSource.PlayClipAtPoint (waterSpraySound, this.transform.position);
			waterSpry1.SetActive (true);
			waterTwoSound = true;
		}
		if(inGameShower.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("LastAnimationShower") && inGameShower.activeInHierarchy && !waterThreeSound)
		{
			AudioSource.PlayClipAtPoint (waterSpraySound, this.transform.position);
			waterSpry2.SetActive (true);
			waterThreeSound = true;
			StartCoroutine (RemoveShower ());
		}

		// ironCollision is public and set from outside; ironingTime only grows while it is true, so
		// lifting the iron pauses the fade rather than resetting it.
		if(ironCollision) 
		{
			ironingTime += Time.deltaTime;
			RemoveWater ();
		}

		// The first element found at zero alpha sets ironComplete, so later elements in the same
		// frame and all later frames are skipped; only that element's collider is disabled.
		for (int i = 0; i < waters.Length; i++)
		{
			if(waters[i].GetComponent<Image>().color.a == 0 && !ironComplete)
			{
				AudioSource.PlayClipAtPoint (completeSound, this.transform.position);
				inGameIron.GetComponent<Animator>().enabled = true;
				waters[i].GetComponent<BoxCollider2D>().enabled = false;
				isUseChowk = true;
				ironComplete = true;
				// Setting isUseChowk and starting the chowk button animator is what makes UseChowk
				// do anything.
				chowkButtonAnimator.GetComponent<Animator>().enabled = true;
			}
		}

		if(stichesCounter == 4 && !chowkComplete) 
		{
			
			StartCoroutine (RemoveChowk ());
			chowkComplete = true;
		}

		// Once the fourth cutting stage is reached, RemoveSessor runs once and later unlocks the
		// stitching view through nextScene.
		if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete4") && inGameSessor.activeInHierarchy && !cuttingComplete) 
		{	
			
			StartCoroutine (RemoveSessor ());
			cuttingComplete = true;
		}

		// Called every frame because it polls the sessor animator itself.
		CuttingPeicesController ();

		// Any stitching cloth reaching the finish state shows the next button, stops the needle,
		// machine animator and machine audio, and plays the completion sound;
		// nextButtonOneTimeAppear keeps this, including the ad call, to one time.
		for (int i = 0; i < stichingCloth.Length; i++)
		{
			if(stichingCloth[i].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("StichingFinsih") && !nextButtonOneTimeAppear) 
			{
				AdsManager.ShowGameStateAd(eGameStates.GAMEPLAY);
              nextButton.SetActive (true);
				needle.GetComponent<Animator>().enabled = false;
				stichingMachineButton.GetComponent<Animator>().enabled = false;
				stichingMachineButton.GetComponent<AudioSource>().enabled = false;
				AudioSource.PlayClipAtPoint (completeSound, this.transform.position);
				nextButton.GetComponent<Animator>().enabled = true;
				nextButtonOneTimeAppear = true;
			}
		}
	}
	#endregion

	#region BlueCloth() Method
	//blue cloth on click event raised by blue cloth button 
	public void BlueCloth ()
	{
		// Each colour handler shows only its own cloth, so a later pick replaces an earlier one;
		// it records the choice in clothSelector and starts the first next-button animator as a
		// cue.
		blueCloth.SetActive (true);
		greenCloth.SetActive (false);
		pinkCloth.SetActive (false);
		orangeCloth.SetActive (false);
		yellowCloth.SetActive (false);

		clothSelected = true;
		clothSelector = 1;

		firstNextButton.GetComponent<Animator>().enabled = true;
	}
	#endregion
	
	#region GreenCloth() Method
	//green cloth on click event raised by green cloth button 
	public void GreenCloth ()
	{
		blueCloth.SetActive (false);
		greenCloth.SetActive (true);
		pinkCloth.SetActive (false);
		orangeCloth.SetActive (false);
		yellowCloth.SetActive (false);

		clothSelected = true;
		clothSelector = 2;

		firstNextButton.GetComponent<Animator>().enabled = true;
	}
	#endregion
	
	#region PinkCloth() Method
	//pink cloth on click event raised by pink cloth button 
	public void PinkCloth ()
	{
		blueCloth.SetActive (false);
		greenCloth.SetActive (false);
		pinkCloth.SetActive (true);
		orangeCloth.SetActive (false);
		yellowCloth.SetActive (false);

		clothSelected = true;
		clothSelector = 3;

		firstNextButton.GetComponent<Animator>().enabled = true;
	}
	#endregion

	#region OrangeCloth() Method
	//orange cloth on click event raised by orange cloth button 
	public void OrangeCloth ()
	{
		blueCloth.SetActive (false);
		greenCloth.SetActive (false);
		pinkCloth.SetActive (false);
		orangeCloth.SetActive (true);
		yellowCloth.SetActive (false);
		clothSelected = true;
		clothSelector = 4;

		firstNextButton.GetComponent<Animator>().enabled = true;
	}
	#endregion

	#region YellowCloth() Method
	//yellow cloth on click event raised by yellow cloth button 
	public void YellowCloth ()
	{
		blueCloth.SetActive (false);
		greenCloth.SetActive (false);
		pinkCloth.SetActive (false);
		orangeCloth.SetActive (false);
		yellowCloth.SetActive (true);
		clothSelected = true;
		clothSelector = 5;

		firstNextButton.GetComponent<Animator>().enabled = true;
	}
    #endregion
   
    #region Next Button Method
    /// <summary>
    /// Serves two steps: with a cloth chosen it swaps the cloth grid for the tool bar, and once
    /// RemoveSessor has set nextScene it also switches to the stitching scene. With no cloth chosen
    /// it does nothing.
    /// </summary>
    public void NextButton()
    {
	    if(clothSelected) 
	    {
		    clothContainer.SetActive (false);
		    cuttingTools.SetActive (true);

            showerButtonAnimator.GetComponent<Animator>().enabled = true;
            firstNextButton.GetComponent<Animator>().enabled = false;
            // Disabling an animator leaves the transform at whatever scale the animation last set,
            // so the scale is put back to 1 here and in the other handlers that stop a button
            // animator.
            firstNextButton.transform.localScale = new Vector3 (1f, 1f, 1f);
            name.SetActive(false);
	    }

	    if(nextScene) 
	    {
		    firstNextButton.GetComponent<Animator>().enabled = false;
		    firstNextButton.transform.localScale = new Vector3 (1f, 1f, 1f);
		    stichingScene.SetActive (true);
		    mainScene.SetActive (false);
		    // With clothSelector still 0 no stitching cloth is shown.
		    if(clothSelector == 1) 
		    {
			    stichingCloth[0].SetActive (true);
		    }
		    else if(clothSelector == 2) 
		    {
			    stichingCloth[1].SetActive (true);
		    }
		    else if(clothSelector == 3) 
		    {
			    stichingCloth[2].SetActive (true);
		    }
		    else if(clothSelector == 4) 
		    {
			    stichingCloth[3].SetActive (true);
		    }
		    else if(clothSelector == 5) 
		    {
			    stichingCloth[4].SetActive (true);
		    }
	    }
    }
	#endregion

	#region Shower Button
	// shower tools On grid click event 
	public void ShowerOnClickGrid()
	{
		// Only shows the shower; spraying starts when UseShowerInGame is called.
		inGameShower.SetActive (true);
		showerButtonAnimator.GetComponent<Animator>().enabled = false;
		showerButtonAnimator.transform.localScale = new Vector3 (1f,1f,1f);
	}
	
	//play shower play mood in game
	public void UseShowerInGame ()
	{
		// Play switches state on the next animator update, so the state info read below still
		// reports the state from before this call, and a Play inside a branch supersedes this one.
		// First tap plays ShowerAnimation; a tap after FirstAnimationComplteShower plays
		// ShowerAnimation1; a tap after SecondAnimationComplete plays ShowerAnimation2.
		inGameShower.GetComponent<Animator>().Play ("ShowerAnimation");
		if(inGameShower.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("FirstAnimationComplteShower")) 
		{
			
			inGameShower.GetComponent<Animator>().Play ("ShowerAnimation1");
		}
		else if(inGameShower.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SecondAnimationComplete")) 
		{
			
			inGameShower.GetComponent<Animator>().Play ("ShowerAnimation2");
		}
	}
	#endregion

	#region Iron Button
	//use iorn on grid
	public void UseIronInGame ()
	{
		// Ignored until RemoveShower sets useIron, so the iron cannot be taken out before the
		// shower step ends.
		if(useIron) 
		{
			inGameIron.SetActive (true);
			// From here Update moves the iron with the pointer while the button is held.
			useIronInGame = true;
			ironButtonAnimator.GetComponent<Animator>().enabled = false;
			ironButtonAnimator.transform.localScale = new Vector3 (1f,1f,1f);
		}
	}

	//disable shower
	IEnumerator RemoveShower ()
	{
		// Example: after the last spray state is seen, the removal animation starts at 0.5 s and
		// the shower is hidden at 2.5 s, when the iron button starts animating.
		yield return new WaitForSeconds (0.5f);
		inGameShower.GetComponent<Animator>().Play ("RemoveShower");
		yield return new WaitForSeconds (2f);
		inGameShower.SetActive (false);
		AudioSource.PlayClipAtPoint (completeSound, this.transform.position);
		useIron = true;
		ironButtonAnimator.GetComponent<Animator>().enabled = true;
	}
	#endregion

	#region Sessor Button
	//disable sessor
	IEnumerator RemoveSessor ()
	{
		// nextScene is set 1.5 s after the last cut, before the 1 s removal animation finishes, so
		// NextButton can already open the stitching view while the sessor is still leaving.
		yield return new WaitForSeconds (1.5f);
		nextScene = true;
		inGameSessor.GetComponent<Animator>().Play ("RemoveSessor");
		yield return new WaitForSeconds (1f);
		inGameSessor.SetActive (false);
		AudioSource.PlayClipAtPoint (completeSound, this.transform.position);
		firstNextButton.GetComponent<Animator>().enabled = true;
		
		useIron = true;
	}
	#endregion

	#region RemoveWater Method
	//iron screen
	void RemoveWater ()
	{
	    // ironingTime counts seconds of iron contact, so the spray stays fully opaque for the first 0.5 s
	    // and then fades over duration seconds; SmoothStep clamps t, so with duration 2 the alpha
	    // is 1 at ironingTime 0.5, 0.5 at 1.5 and 0 from 2.5 on.
	    float t = (ironingTime - 0.5f) / duration;
		// All three sprays share one alpha, so they fade together.
		waterSpry.GetComponent<Image>().color = new Color (1f, 1f, 1f, Mathf.SmoothStep (maximum, minimum, t));
		waterSpry1.GetComponent<Image>().color = new Color (1f, 1f, 1f, Mathf.SmoothStep (maximum, minimum, t));
		waterSpry2.GetComponent<Image>().color = new Color (1f, 1f, 1f, Mathf.SmoothStep (maximum, minimum, t));

		// The pressed sprite is reassigned on every frame of contact; with clothSelector 0 nothing
		// is swapped.
		if(clothSelector == 1 ) 
		{
			blueCloth.GetComponent<Image>().sprite = blueClothPress;
		}
		else if(clothSelector == 2 ) 
		{
			greenCloth.GetComponent<Image>().sprite = greenClothPress;
		}
		else if(clothSelector == 3 ) 
		{
			pinkCloth.GetComponent<Image>().sprite = pinkClothPress;
		}
		else if(clothSelector == 4 ) 
		{
			orangeCloth.GetComponent<Image>().sprite = orangeClothPress;
		}
		else if(clothSelector == 5 ) 
		{
			yellowCloth.GetComponent<Image>().sprite = yellowClothPress;
		}
	}
	#endregion

	#region Chowk Button
	//use chowk on green 
	public void UseChowk ()
	{
		// The button animator is stopped and its scale reset even when the chowk is not yet
		// unlocked; the rest waits for isUseChowk from the iron step.
		chowkButtonAnimator.GetComponent<Animator>().enabled = false;
		chowkButtonAnimator.transform.localScale = new Vector3 (1f,1f,1f);
		if(isUseChowk)
		{
			inGameChowk.SetActive (true);
			stichingDots.SetActive (true);
			// Update now drags the chowk with the pointer, and the stitching dots become visible
			// for it.
			useChowkInGame = true;
			// The plain cloth of the chosen colour is hidden and only its stitching counterpart is
			// shown.
			if(clothSelector == 1) 
			{
				blueCloth.SetActive (false);
				stichingBlueCloth.SetActive (true);
				stichingGreenCloth.SetActive (false);
				stichingPinkCloth.SetActive (false);
				stichingOrangeCloth.SetActive (false);
				stichingYellowCloth.SetActive (false);
			}
			else if(clothSelector == 2) 
			{
				greenCloth.SetActive (false);
				stichingBlueCloth.SetActive (false);
				stichingGreenCloth.SetActive (true);
				stichingPinkCloth.SetActive (false);
				stichingOrangeCloth.SetActive (false);
				stichingYellowCloth.SetActive (false);
			}
			else if(clothSelector == 3) 
			{
				pinkCloth.SetActive (false);
				stichingBlueCloth.SetActive (false);
				stichingGreenCloth.SetActive (false);
				stichingPinkCloth.SetActive (true);
				stichingOrangeCloth.SetActive (false);
				stichingYellowCloth.SetActive (false);

			}
			else if(clothSelector == 4) 
			{
				orangeCloth.SetActive (false);
				stichingBlueCloth.SetActive (false);
				stichingGreenCloth.SetActive (false);
				stichingPinkCloth.SetActive (false);
				stichingOrangeCloth.SetActive (true);
				stichingYellowCloth.SetActive (false);
			}
			else if(clothSelector == 5) 
			{
				yellowCloth.SetActive (false);
				stichingBlueCloth.SetActive (false);
				stichingGreenCloth.SetActive (false);
				stichingPinkCloth.SetActive (false);
				stichingOrangeCloth.SetActive (false);
				stichingYellowCloth.SetActive (true);
			}
		}
	}

	//disable chowk
	IEnumerator RemoveChowk ()
	{
		// The chowk animator stays disabled during the 0.5 s wait, then plays for 2 s before the
		// chowk is hidden and the sessor button starts animating.
		yield return new WaitForSeconds (0.5f);
		inGameChowk.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds (2f);
		inGameChowk.SetActive (false);
		AudioSource.PlayClipAtPoint (completeSound, this.transform.position);
		sessorButtonAnimator.GetComponent<Animator>().enabled = true;
		// UseSessor stays inert until this flag is set.
		useSessor = true;
	}
	#endregion

	#region Sessor Button
	//use sessor on grid click
	public void UseSessor ()
	{
		// Gated by RemoveChowk, so the sessor only appears after the chowk step.
		if(useSessor) 
		{
			inGameSessor.SetActive (true);

			sessorButtonAnimator.GetComponent<Animator>().enabled = false;
			sessorButtonAnimator.transform.localScale = new Vector3 (1f,1f,1f);
		}
	}
	
	//use sessor in game
	public void UseSessorInGame ()
	{
		// Uses the same Play-then-override pattern as UseShowerInGame: each tap plays the
		// animation for the stage after the last completed one, through four stages.
		inGameSessor.GetComponent<Animator>().Play ("SessorAnimation1");
		if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete1")) 
		{
			
			inGameSessor.GetComponent<Animator>().Play ("SessorAnimation2");
		}
		else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete2")) 
		{
			
			inGameSessor.GetComponent<Animator>().Play ("SessorAnimation3");
		}
		else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete3")) 
		{
			
			inGameSessor.GetComponent<Animator>().Play ("SessorAnimation4");
		}
			
	}
	#endregion

	#region CuttingPeices() method
	
	//after cutting get peices
	void CuttingPeicesController ()
	{
		// Each completed sessor stage N turns on the animator of piece N-1 of the chosen colour.
		// Animators are never turned off again, so pieces from earlier stages keep animating. For
		// example, with clothSelector 3 and state SessorAnimationComplete2, pinkPeices[1] is
		// enabled.
		if(clothSelector == 1) 
		{
			// The activeInHierarchy check stops a hidden sessor from triggering pieces.
			if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete1") && inGameSessor.activeInHierarchy ) 
			{
				bluePeices [0].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete2") && inGameSessor.activeInHierarchy ) 
			{
				bluePeices [1].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete3") && inGameSessor.activeInHierarchy )
			{
				bluePeices [2].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete4") && inGameSessor.activeInHierarchy) 
			{
				bluePeices [3].GetComponent<Animator>().enabled = true;
			}
		}
		else if(clothSelector == 2) 
		{
			if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete1") && inGameSessor.activeInHierarchy ) 
			{
				greenPeices [0].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete2") && inGameSessor.activeInHierarchy ) 
			{
				greenPeices [1].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete3") && inGameSessor.activeInHierarchy )
			{
				greenPeices [2].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete4") && inGameSessor.activeInHierarchy) 
			{
				greenPeices [3].GetComponent<Animator>().enabled = true;
			}
		}
		else if(clothSelector == 3) 
		{
			if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete1") && inGameSessor.activeInHierarchy ) 
			{
				pinkPeices [0].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete2") && inGameSessor.activeInHierarchy ) 
			{
				pinkPeices [1].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete3") && inGameSessor.activeInHierarchy )
			{
				pinkPeices [2].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete4") && inGameSessor.activeInHierarchy) 
			{
				pinkPeices [3].GetComponent<Animator>().enabled = true;
			}
		}
		else if(clothSelector == 4) 
		{
			if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete1") && inGameSessor.activeInHierarchy ) 
			{
				orangePeices [0].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete2") && inGameSessor.activeInHierarchy ) 
			{
				orangePeices [1].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete3") && inGameSessor.activeInHierarchy )
			{
				orangePeices [2].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete4") && inGameSessor.activeInHierarchy) 
			{
				orangePeices [3].GetComponent<Animator>().enabled = true;
			}
		}
		
		else if(clothSelector == 5) 
		{
			if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete1") && inGameSessor.activeInHierarchy ) 
			{
				yellowPeices [0].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete2") && inGameSessor.activeInHierarchy ) 
			{
				yellowPeices [1].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete3") && inGameSessor.activeInHierarchy )
			{
				yellowPeices [2].GetComponent<Animator>().enabled = true;
			}
			else if(inGameSessor.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("SessorAnimationComplete4") && inGameSessor.activeInHierarchy) 
			{
				yellowPeices [3].GetComponent<Animator>().enabled = true;
			}
		}
	}
	#endregion

	#region StichingMachineButton() Method
	//stiching button on click event
	public void StichingMachineButton ()
	{
        // Starts the machine button and needle animators, then plays the move animation on the
        // chosen stitching cloth; Update watches that cloth for the finish state.
        stichingMachineButton.GetComponent<Animator>().enabled = true;
		needle.GetComponent<Animator>().enabled = true;
		
		// With clothSelector 0 only the two animators start and no cloth moves.
		if(clothSelector == 1) 
		{
			stichingCloth[0].GetComponent<Animator>().Play ("StichingClothDownRight");	
		}
		else if(clothSelector == 2) 
		{
			stichingCloth[1].GetComponent<Animator>().Play ("StichingClothDownRight");	
		}
		else if(clothSelector == 3) 
		{
			stichingCloth[2].GetComponent<Animator>().Play ("StichingClothDownRight");	
		}
		else if(clothSelector == 4) 
		{
			stichingCloth[3].GetComponent<Animator>().Play ("StichingClothDownRight");	
		}
		else if(clothSelector == 5) 
		{
			stichingCloth[4].GetComponent<Animator>().Play ("StichingClothDownRight");	
		}
	}
	#endregion

	#region StartDecorationScene() method
	//decoration next button
	public void StartDecorationScene()
	{
		nextButton.GetComponent<Animator>().enabled = false;
		nextButton.transform.localScale = new Vector3 (1f,1f,1f);
		// Application.LoadLevel loads by name, so a scene with this exact name must be in the
		// build.
		Application.LoadLevel ("MommyDecoration");
	}
	#endregion
}
