/*
 * Runs the styling scene: on start it reads the "Mommy" value saved by the character-selection
 * screen to show one of three mommy objects, and hides every option object, option container, the
 * capture view and the exit menu. Button handlers then work in two stages: the first button group
 * opens the eye, lip, hair or flower container, and each numbered handler shows one option from
 * its array while hiding the rest. NextButton swaps in the second group for shirts, pents, bags
 * and shoes. CameraCapture ends the flow by hiding the editing UI, showing ads and the capture
 * view, and enabling the Escape exit menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using ChartboostSDK;

	public class Decoration : MonoBehaviour {
	/// <summary>
	/// Three character variants; Start activates index Mommy-1, so the array needs at least three
	/// elements.
	/// </summary>
	public GameObject[] mommy;
	public GameObject eyeContainer;
	public GameObject lipContainer;
	public GameObject hairContainer;
	public GameObject flowerContainer;
	public GameObject shirtsContainer;
	public GameObject pentsContainer;
	public GameObject bagsConatiner;
	public GameObject shoeContainer;
	public GameObject firstButtonContainer;
	public GameObject secondButtonContainer;
	/// <summary>
	/// Each numbered handler uses fixed indices, so eyes, lips, flower, shirts, pents and bags need
	/// at least five elements and hair and shoes at least four, or that handler throws
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] eyes;
	public GameObject[] lips;
	public GameObject[] hair;
	public GameObject[] flower;
	public GameObject[] shirts;
	public GameObject[] pents;
	public GameObject[] bags;
	public GameObject[] shoes;
	/// <summary>
	/// Choosing any eye, lip or hair option hides every object in the matching array; nothing in
	/// this class shows them again.
	/// </summary>
	public GameObject[] mommyEyesFirst;
	public GameObject[] mommyLipsFirst;
	public GameObject[] mommyHairFirst;
	public GameObject cameraButton;
	public GameObject captureScene;
	public GameObject nextButton;
	/// <summary>
	/// True while the exit menu is open; MoreFun, RateUs and HomeButton do nothing while it is set,
	/// and only NoExit clears it.
	/// </summary>
	private bool exitOn;
	/// <summary>
	/// Stays false until CameraCapture runs, so Escape has no effect while dressing.
	/// </summary>
	private bool isExitAble;
	public GameObject exitMenu;
	public GameObject bg;
	public AudioClip cameraCapture;
	public AudioClip gameCompleteSound;

	void Start()
	{
		UniversalAnalytics.LogScreenView (Application.loadedLevelName); 

		// Requested on entering the scene; CameraCapture requests the same game-state ad again.
		AdsManager.ShowGameStateAd(eGameStates.GAMEPLAY);

		eyeContainer.SetActive (false);
		lipContainer.SetActive (false);
		hairContainer.SetActive (false);
		flowerContainer.SetActive (false);

		shirtsContainer.SetActive (false);
		pentsContainer.SetActive (false);
		bagsConatiner.SetActive (false);
		shoeContainer.SetActive (false);

		firstButtonContainer.SetActive (true);
		secondButtonContainer.SetActive (false);

		// PlayerPrefs.GetInt returns 0 for a missing key, so if nothing was saved or the value is
		// outside 1–3, no mommy object is changed and each keeps its scene state. Example: a saved
		// 2 activates mommy[1] and deactivates mommy[0] and mommy[2].
		if (PlayerPrefs.GetInt ("Mommy") == 1) {
			
			mommy [0].SetActive (true);
			mommy [1].SetActive (false);
			mommy [2].SetActive (false);
	
		} else if (PlayerPrefs.GetInt ("Mommy") == 2) {
			
			mommy [0].SetActive (false);
			mommy [1].SetActive (true);
			mommy [2].SetActive (false);

		}

		if (PlayerPrefs.GetInt ("Mommy") == 3) {

			mommy [0].SetActive (false);
			mommy [1].SetActive (false);
			mommy [2].SetActive (true);

		}

		// Every option starts hidden, so no choice appears until a numbered handler activates one.
		for (int i = 0; i < eyes.Length; i++) {
		
			eyes [i].SetActive (false);
		}

		for (int i = 0; i < lips.Length; i++) {

			lips [i].SetActive (false);
		}

		for (int i = 0; i < hair.Length; i++) {

			hair [i].SetActive (false);
		}

		for (int i = 0; i < flower.Length; i++) {

			flower [i].SetActive (false);
		}

		for (int i = 0; i < shirts.Length; i++) {

			shirts [i].SetActive (false);
		}

		for (int i = 0; i < pents.Length; i++) {

			pents [i].SetActive (false);
		}

		for (int i = 0; i < bags.Length; i++) {

			bags [i].SetActive (false);
		}

		for (int i = 0; i < shoes.Length; i++) {

			shoes [i].SetActive (false);
		}

		// These stay hidden until CameraCapture and the Escape key respectively show them.
		captureScene.SetActive (false);

		exitMenu.SetActive (false);

	}

	/// <summary>
	/// GetKey is true on every frame the key is held, so the menu is re-activated each of those
	/// frames, which changes nothing once it is open. Before CameraCapture sets isExitAble, Escape
	/// is ignored.
	/// </summary>
	void Update()
	{
		if (Input.GetKey (KeyCode.Escape) && isExitAble) {
			exitMenu.SetActive (true);
			exitOn = true;
		}
	}

	/// <summary>
	/// The four first-stage containers are mutually exclusive: each of these four handlers
	/// activates one and deactivates the other three.
	/// </summary>
	public void EyeButton()
	{
		eyeContainer.SetActive (true);
		lipContainer.SetActive (false);
		hairContainer.SetActive (false);
		flowerContainer.SetActive (false);
	}

	public void LipsButton()
	{
		eyeContainer.SetActive (false);
		lipContainer.SetActive (true);
		hairContainer.SetActive (false);
		flowerContainer.SetActive (false);
	}

	public void HairButton()
	{
		eyeContainer.SetActive (false);
		lipContainer.SetActive (false);
		hairContainer.SetActive (true);
		flowerContainer.SetActive (false);
	}

	public void FlowerButton()
	{
		eyeContainer.SetActive (false);
		lipContainer.SetActive (false);
		hairContainer.SetActive (false);
		flowerContainer.SetActive (true);
	}

	/// <summary>
	/// Same one-of-four pattern for the second-stage containers, whose buttons sit in the group
	/// that NextButton shows.
	/// </summary>
	public void ShirtButton()
	{
		shirtsContainer.SetActive (true);
		pentsContainer.SetActive (false);
		bagsConatiner.SetActive (false);
		shoeContainer.SetActive (false);
	}

	public void PentButton()
	{
		shirtsContainer.SetActive (false);
		pentsContainer.SetActive (true);
		bagsConatiner.SetActive (false);
		shoeContainer.SetActive (false);
	}

	public void BagButton()
	{
		shirtsContainer.SetActive (false);
		pentsContainer.SetActive (false);
		bagsConatiner.SetActive (true);
		shoeContainer.SetActive (false);
	}

	public void ShoeButton()
	{
		shirtsContainer.SetActive (false);
		pentsContainer.SetActive (false);
		bagsConatiner.SetActive (false);
		shoeContainer.SetActive (true);
	}

	/// <summary>
	/// Hides the first button group and all four first-stage containers, shows the second group,
	/// and swaps the next button for the camera button that leads to CameraCapture.
	/// </summary>
	public void NextButton()
	{
		firstButtonContainer.SetActive (false);
		secondButtonContainer.SetActive (true);

		eyeContainer.SetActive (false);
		lipContainer.SetActive (false);
		hairContainer.SetActive (false);
		flowerContainer.SetActive (false);

		nextButton.SetActive (false);
		cameraButton.SetActive (true);
	}

	/// <summary>
	/// Shows eyes[0] and hides eyes[1] to eyes[4]; Eye2 to Eye5 do the same for their own index.
	/// The mommyEyesFirst loop runs on every call, and repeating it has no further effect once
	/// those objects are inactive.
	/// </summary>
	public void Eye1()
	{
		eyes [0].SetActive (true);
		eyes [1].SetActive (false);
		eyes [2].SetActive (false);
		eyes [3].SetActive (false);
		eyes [4].SetActive (false);

		for (int i = 0; i < mommyEyesFirst.Length; i++) {

			mommyEyesFirst [i].SetActive (false);
		}
	}

	public void Eye2()
	{
		eyes [0].SetActive (false);
		eyes [1].SetActive (true);
		eyes [2].SetActive (false);
		eyes [3].SetActive (false);
		eyes [4].SetActive (false);

		for (int i = 0; i < mommyEyesFirst.Length; i++) {

			mommyEyesFirst [i].SetActive (false);
		}
	}

	public void Eye3()
	{
		eyes [0].SetActive (false);
		eyes [1].SetActive (false);
		eyes [2].SetActive (true);
		eyes [3].SetActive (false);
		eyes [4].SetActive (false);

		for (int i = 0; i < mommyEyesFirst.Length; i++) {

			mommyEyesFirst [i].SetActive (false);
		}
	}

	public void Eye4()
	{
		eyes [0].SetActive (false);
		eyes [1].SetActive (false);
		eyes [2].SetActive (false);
		eyes [3].SetActive (true);
		eyes [4].SetActive (false);

		for (int i = 0; i < mommyEyesFirst.Length; i++) {

			mommyEyesFirst [i].SetActive (false);
		}
	}

	public void Eye5()
	{
		eyes [0].SetActive (false);
		eyes [1].SetActive (false);
		eyes [2].SetActive (false);
		eyes [3].SetActive (false);
		eyes [4].SetActive (true);

		for (int i = 0; i < mommyEyesFirst.Length; i++) {

			mommyEyesFirst [i].SetActive (false);
		}
	}

	/// <summary>
	/// Same one-of-five pattern for lips, also hiding every object in mommyLipsFirst.
	/// </summary>
	public void Lip1()
	{
		lips [0].SetActive (true);
		lips [1].SetActive (false);
		lips [2].SetActive (false);
		lips [3].SetActive (false);
		lips [4].SetActive (false);

		for (int i = 0; i < mommyLipsFirst.Length; i++) {

			mommyLipsFirst [i].SetActive (false);
		}
	}

	public void Lip2()
	{
		lips [0].SetActive (false);
		lips [1].SetActive (true);
		lips [2].SetActive (false);
		lips [3].SetActive (false);
		lips [4].SetActive (false);

		for (int i = 0; i < mommyLipsFirst.Length; i++) {

			mommyLipsFirst [i].SetActive (false);
		}
	}

	public void Lip3()
	{
		lips [0].SetActive (false);
		lips [1].SetActive (false);
		lips [2].SetActive (true);
		lips [3].SetActive (false);
		lips [4].SetActive (false);

		for (int i = 0; i < mommyLipsFirst.Length; i++) {

			mommyLipsFirst [i].SetActive (false);
		}
	}

	public void Lip4()
	{
		lips [0].SetActive (false);
		lips [1].SetActive (false);
		lips [2].SetActive (false);
		lips [3].SetActive (true);
		lips [4].SetActive (false);

		for (int i = 0; i < mommyLipsFirst.Length; i++) {

			mommyLipsFirst [i].SetActive (false);
		}
	}

	public void Lip5()
	{
		lips [0].SetActive (false);
		lips [1].SetActive (false);
		lips [2].SetActive (false);
		lips [3].SetActive (false);
		lips [4].SetActive (true);

		for (int i = 0; i < mommyLipsFirst.Length; i++) {

			mommyLipsFirst [i].SetActive (false);
		}
	}

	/// <summary>
	/// Hair has four options, indices 0 to 3, and also hides every object in mommyHairFirst.
	/// </summary>
	public void Hair1()
	{
		hair [0].SetActive (true);
		hair [1].SetActive (false);
		hair [2].SetActive (false);
		hair [3].SetActive (false);

		for (int i = 0; i < mommyHairFirst.Length; i++) {

			mommyHairFirst [i].SetActive (false);
		}
	}

	public void Hair2()
	{
		hair [0].SetActive (false);
		hair [1].SetActive (true);
		hair [2].SetActive (false);
		hair [3].SetActive (false);

		for (int i = 0; i < mommyHairFirst.Length; i++) {

			mommyHairFirst [i].SetActive (false);
		}
	}

	public void Hair3()
	{
		hair [0].SetActive (false);
		hair [1].SetActive (false);
		hair [2].SetActive (true);
		hair [3].SetActive (false);

		for (int i = 0; i < mommyHairFirst.Length; i++) {

			mommyHairFirst [i].SetActive (false);
		}
	}

	public void Hair4()
	{
		hair [0].SetActive (false);
		hair [1].SetActive (false);
		hair [2].SetActive (false);
		hair [3].SetActive (true);

		for (int i = 0; i < mommyHairFirst.Length; i++) {

			mommyHairFirst [i].SetActive (false);
		}
	}

	/// <summary>
	/// Flower, shirt, pent and bag handlers use the same one-of-five pattern but leave the
	/// mommy...First arrays untouched.
	/// </summary>
	public void Flower1()
	{
		flower [0].SetActive (true);
		flower [1].SetActive (false);
		flower [2].SetActive (false);
		flower [3].SetActive (false);
		flower [4].SetActive (false);
	}

	public void Flower2()
	{
		flower [0].SetActive (false);
		flower [1].SetActive (true);
		flower [2].SetActive (false);
		flower [3].SetActive (false);
		flower [4].SetActive (false);
	}

	public void Flower3()
	{
		flower [0].SetActive (false);
		flower [1].SetActive (false);
		flower [2].SetActive (true);
		flower [3].SetActive (false);
		flower [4].SetActive (false);
	}

	public void Flower4()
	{
		flower [0].SetActive (false);
		flower [1].SetActive (false);
		flower [2].SetActive (false);
		flower [3].SetActive (true);
		flower [4].SetActive (false);
	}

	public void Flower5()
	{
		flower [0].SetActive (false);
		flower [1].SetActive (false);
		flower [2].SetActive (false);
		flower [3].SetActive (false);
		flower [4].SetActive (true);
	}

	public void Shirt1()
	{
		shirts [0].SetActive (true);
		shirts [1].SetActive (false);
		shirts [2].SetActive (false);
		shirts [3].SetActive (false);
		shirts [4].SetActive (false);
	}

	public void Shirt2()
	{
		shirts [0].SetActive (false);
		shirts [1].SetActive (true);
		shirts [2].SetActive (false);
		shirts [3].SetActive (false);
		shirts [4].SetActive (false);
	}

	public void Shirt3()
	{
		shirts [0].SetActive (false);
		shirts [1].SetActive (false);
		shirts [2].SetActive (true);
		shirts [3].SetActive (false);
		shirts [4].SetActive (false);
	}

	public void Shirt4()
	{
		shirts [0].SetActive (false);
		shirts [1].SetActive (false);
		shirts [2].SetActive (false);
		shirts [3].SetActive (true);
		shirts [4].SetActive (false);
	}

	public void Shirt5()
	{
		shirts [0].SetActive (false);
		shirts [1].SetActive (false);
		shirts [2].SetActive (false);
		shirts [3].SetActive (false);
		shirts [4].SetActive (true);
	}

	public void Pent1()
	{
		pents [0].SetActive (true);
		pents [1].SetActive (false);
		pents [2].SetActive (false);
		pents [3].SetActive (false);
		pents [4].SetActive (false);
	}

	public void Pent2()
	{
		pents [0].SetActive (false);
		pents [1].SetActive (true);
		pents [2].SetActive (false);
		pents [3].SetActive (false);
		pents [4].SetActive (false);
	}

	public void Pent3()
	{
		pents [0].SetActive (false);
		pents [1].SetActive (false);
		pents [2].SetActive (true);
		pents [3].SetActive (false);
		pents [4].SetActive (false);
	}

	public void Pent4()
	{
		pents [0].SetActive (false);
		pents [1].SetActive (false);
		pents [2].SetActive (false);
		pents [3].SetActive (true);
		pents [4].SetActive (false);
	}

	public void Pent5()
	{
		pents [0].SetActive (false);
		pents [1].SetActive (false);
		pents [2].SetActive (false);
		pents [3].SetActive (false);
		pents [4].SetActive (true);
	}

	public void Bags1()
	{
		bags [0].SetActive (true);
		bags [1].SetActive (false);
		bags [2].SetActive (false);
		bags [3].SetActive (false);
		bags [4].SetActive (false);
	}

	public void Bags2()
	{
		bags [0].SetActive (false);
		bags [1].SetActive (true);
		bags [2].SetActive (false);
		bags [3].SetActive (false);
		bags [4].SetActive (false);
	}

	public void Bags3()
	{
		bags [0].SetActive (false);
		bags [1].SetActive (false);
		bags [2].SetActive (true);
		bags [3].SetActive (false);
		bags [4].SetActive (false);
	}

	public void Bags4()
	{
		bags [0].SetActive (false);
		bags [1].SetActive (false);
		bags [2].SetActive (false);
		bags [3].SetActive (true);
		bags [4].SetActive (false);
	}

	public void Bags5()
	{
		bags [0].SetActive (false);
		bags [1].SetActive (false);
		bags [2].SetActive (false);
		bags [3].SetActive (false);
		bags [4].SetActive (true);
	}

	/// <summary>
	/// Shoes have four options, indices 0 to 3.
	/// </summary>
	public void Shoes1()
	{
		shoes [0].SetActive (true);
		shoes [1].SetActive (false);
		shoes [2].SetActive (false);
		shoes [3].SetActive (false);
	}

	public void Shoes2()
	{
		shoes [0].SetActive (false);
		shoes [1].SetActive (true);
		shoes [2].SetActive (false);
		shoes [3].SetActive (false);
	}

	public void Shoes3()
	{
		shoes [0].SetActive (false);
		shoes [1].SetActive (false);
		shoes [2].SetActive (true);
		shoes [3].SetActive (false);
	}

	public void Shoes4()
	{
		shoes [0].SetActive (false);
		shoes [1].SetActive (false);
		shoes [2].SetActive (false);
		shoes [3].SetActive (true);
	}

	/// <summary>
	/// Hides the background, requests a more-apps ad and a game-state ad, plays both clips, then
	/// shows captureScene and hides every container, both button groups and the camera button.
	/// Option objects chosen earlier are not deactivated here.
	/// </summary>
	public void CameraCapture()
	{
		bg.SetActive (false);

		Chartboost.showMoreApps(CBLocation.HomeScreen);

		AdsManager.ShowGameStateAd(eGameStates.GAMEPLAY);

		// PlayClipAtPoint creates a temporary AudioSource for each call, so the two clips play at
		// the same time rather than one after the other.
		AudioSource.PlayClipAtPoint (cameraCapture, this.transform.position);
		AudioSource.PlayClipAtPoint (gameCompleteSound, this.transform.position);

		captureScene.SetActive (true);

		eyeContainer.SetActive (false);
		lipContainer.SetActive (false);
		hairContainer.SetActive (false);
		flowerContainer.SetActive (false);

		shirtsContainer.SetActive (false);
		pentsContainer.SetActive (false);
		bagsConatiner.SetActive (false);
		shoeContainer.SetActive (false);

		firstButtonContainer.SetActive (false);
		secondButtonContainer.SetActive (false);

		cameraButton.SetActive (false);

		// From here on, Escape opens the exit menu.
		isExitAble = true;
	}

	/// <summary>
	/// The exitOn check keeps this button inert while the exit menu is open.
	/// </summary>
	public void MoreFun()
	{
		if (!exitOn) {

			Chartboost.showMoreApps (CBLocation.HomeScreen);
		}
	}

	/// <summary>
	/// Opens a fixed store-page URL through Application.OpenURL.
	/// </summary>
	public void RateUs()
	{
		if (!exitOn) {

			Application.OpenURL("https://play.google.com/store/apps/details?id=com.synelio.mommy.tailor.dressup.boutique");
		}
	}

	/// <summary>
	/// Loads the "MainMenu" scene; the choices made here are not saved by this class.
	/// </summary>
	public void HomeButton()
	{
		if (!exitOn) {

			Application.LoadLevel ("MainMenu");
		}
	}

	/// <summary>
	/// Application.Quit is ignored when running in the editor.
	/// </summary>
	public void YesExit()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Closes the menu and clears exitOn so the buttons respond again; isExitAble stays true, so
	/// Escape can reopen it.
	/// </summary>
	public void NoExit()
	{
		exitMenu.SetActive (false);
		exitOn = false;
	}

	/// <summary>
	/// Coroutine that yields one frame at a time until Advertisement.isReady(null) is true, then
	/// calls Advertisement.Show(); it has no timeout, so it keeps waiting for as long as no ad is
	/// ready.
	/// </summary>
	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.isReady (null)) {
			yield return null;
		}
		Advertisement.Show ();
	}
}
