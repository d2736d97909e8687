/*
 * Creates countOfAnimations copies of a template button at startup and stacks them upward as
 * children of this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathButtonControl :MonoBehaviour {

    public int countOfAnimations;
    public Button  button;


	
	private void Start () {
		for(int i=0 ; i< countOfAnimations ; ++i)
        {
            float height = button.GetComponent<RectTransform>().sizeDelta.y;
            // Copy i sits at y = 115 + i times the template height, so a height of 80 gives 115,
            // 195, 275; a count of zero or less creates none.
            Vector2 position = new Vector2(0, 115 + height * i);
           Button buttonI = Instantiate(button, position, Quaternion.identity);
           RectTransform rt = buttonI.GetComponent<RectTransform>();
           buttonI.transform.SetParent(this.transform);
           // Setting anchoredPosition after parenting is what places each copy relative to this
           // object.
           rt.anchoredPosition = position;

        }


	}
	
	private void Update () {
		
	}
}
