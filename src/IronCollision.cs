using UnityEngine;

	/// <summary>
	/// On the iron: tells the controller while the iron touches the wet cloth, so that Update fades
	/// the sprays.
	/// </summary>
	public class IronCollision : MonoBehaviour {

		public ClothSelectionController controller;

		void OnTriggerEnter2D(Collider2D other)
		{
			controller.ironCollision = true;
		}

		void OnTriggerExit2D(Collider2D other)
		{
			controller.ironCollision = false;
		}
	}
