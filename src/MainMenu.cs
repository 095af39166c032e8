/*
 * Runs the main menu: it requests a main-menu ad and logs the screen on start, loads the
 * "Selection" scene on Play, and opens an exit menu on Escape whose open state blocks Play,
 * MoreFun and RateUs until NoExit closes it.
 */
using UnityEngine;
using ChartboostSDK;

	public class MainMenu : MonoBehaviour
	{
		private bool mute;
		private bool exitOn;
		public GameObject exitMenu;

		void Start()
		{
			AdsManager.ShowGameStateAd(eGameStates.MAINMENU);

			UniversalAnalytics.LogScreenView (Application.loadedLevelName);

			mute = false;

			exitMenu.SetActive (false);
		}

		void Update()
		{
			// Unlike the styling scene, Escape works here at any time and fires once per press.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				exitMenu.SetActive (true);
				exitOn = true;
			}
		}


		public void Play()
		{
			if (!exitOn) {

				AdsManager.ShowGameStateAd (eGameStates.MAINMENU);
				Application.LoadLevel ("Selection");
			}
		}

		public void MoreFun()
		{
			if (!exitOn) {

				Chartboost.showMoreApps (CBLocation.HomeScreen);
			}

		}

		public void RateUs()
		{
			if (!exitOn) {

				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.synelio.mommy.tailor.dressup.boutique");
			}
		}

		public void YesExit()
		{
			Application.Quit ();
		}

		public void NoExit()
		{
			exitMenu.SetActive (false);
			exitOn = false;
		}



	}
