/*
 * Steps a guide overlay through three textures, one per click on the click object, and destroys
 * the overlay once the count reaches three.
 */
using UnityEngine;

public class UI_Guide : MonoBehaviour 
{
    public UITexture texture;
    public Texture2D t2d0;
    public Texture2D t2d1;
    public Texture2D t2d2;

    public int index = 0;

    public GameObject click;
	// Use this for initialization

	void Start () {
        UIEventListener.Get(click).onClick = onClickLogic;
    }
    public void onClickLogic(GameObject go) {
        // The index is raised before refresh, so the first click shows t2d1, the second shows
        // t2d2, and the third gives index 3, which matches no case and then destroys the object.
        index++;
        refresh();
        if (index >= 3)
        {
            GameObject.Destroy(gameObject);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void refresh() {
        switch (index) {
            case 0:
                texture.mainTexture = t2d0;
                break;
            case 1:
                texture.mainTexture = t2d1;
                break;
            case 2:
                texture.mainTexture = t2d2;
                break;
        }
    }

    public void show() {
        gameObject.SetActive(true);
    }
}
