using UnityEngine;

	/// <summary>
	/// On each chalk mark under stichingDots: the chalk touching it raises the controller's
	/// stichesCounter once, then the mark's collider is turned off.
	/// </summary>
	public class StichingDot : MonoBehaviour {

		public ClothSelectionController controller;

		void OnTriggerEnter2D(Collider2D other)
		{
			if (other.gameObject == controller.inGameChowk) {

				controller.stichesCounter++;
				GetComponent<BoxCollider2D> ().enabled = false;
			}
		}
	}
