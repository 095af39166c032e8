/*
 * Lets the player pick one of three characters: each select handler records 1, 2 or 3, shows only
 * that character's tick and gives only that image its glow sprite. NextButton stores the choice
 * under the "Mommy" PlayerPrefs key that Decoration.Start reads.
 */
using UnityEngine;
using UnityEngine.UI;

	public class ScreenSelection : MonoBehaviour {

		private int select;
		private bool selected;
		public GameObject characterOneTick;
		public GameObject characterTwoTick;
		public GameObject characterThreeTick;

		public Image girlOne;
		public Image girlTwo;
		public Image girlThree;
		public Sprite glowGirlOne;
		public Sprite glowGirlTwo;
		public Sprite glowGirlThree;
		public Sprite noGlowGirlOne;
		public Sprite noGlowGirlTwo;
		public Sprite noGlowGirlThree;

		void Start()
		{
			UniversalAnalytics.LogScreenView (Application.loadedLevelName);

			selected = false;

			characterOneTick.SetActive (false);
			characterTwoTick.SetActive (false);
			characterThreeTick.SetActive (false);
		}

		void Update()
		{
			// Escape returns straight to the main menu, with no exit prompt.
			if (Input.GetKeyDown (KeyCode.Escape)) {

				Application.LoadLevel ("MainMenu");
			}
		}

		public void CharacterOneSelect()
		{
			select = 1;

			characterOneTick.SetActive (true);
			characterTwoTick.SetActive (false);
			characterThreeTick.SetActive (false);

			girlOne.sprite = glowGirlOne;
			girlTwo.sprite = noGlowGirlTwo;
			girlThree.sprite = noGlowGirlThree;

			selected = true;
		}

		public void CharacterTwoSelect()
		{
			select = 2;

			characterOneTick.SetActive (false);
			characterTwoTick.SetActive (true);
			characterThreeTick.SetActive (false);

			selected = true;

			girlOne.sprite = noGlowGirlOne;
			girlTwo.sprite = glowGirlTwo;
			girlThree.sprite = noGlowGirlThree;
		}

		public void CharacterThreeSelect()
		{
			select = 3;

			characterOneTick.SetActive (false);
			characterTwoTick.SetActive (false);
			characterThreeTick.SetActive (true);

			selected = true;

			girlOne.sprite = noGlowGirlOne;
			girlTwo.sprite = noGlowGirlTwo;
			girlThree.sprite = glowGirlThree;
		}

		public void NextButton()
		{
			AdsManager.ShowGameStateAd(eGameStates.MAINMENU);

			// Every valid choice loads the same scene; with select still 0 no scene is loaded, yet
			// 0 is saved below, and for that value Decoration.Start changes no character object.
			if (select == 1) {
				
				Application.LoadLevel ("ClothSelection");

			} else if (select == 2) {

				Application.LoadLevel ("ClothSelection");

			} else if (select == 3) {

				Application.LoadLevel ("ClothSelection");

			}

			PlayerPrefs.SetInt ("Mommy", select);
			PlayerPrefs.Save ();

		}
	}
