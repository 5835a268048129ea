/*
 * Shows a temporary text label on a TextMesh that survives scene loads, kept as a static
 * singleton. Awake sets a short proto-version label on the "login" scene and an empty one
 * elsewhere. Update counts the display time down and blanks the text once it runs out.
 * showProtoDev_Info sets new text and restarts the timer, for 30 seconds by default.
 */
using UnityEngine;

public class ProtoDev_Info : MonoBehaviour
{ 
    public static ProtoDev_Info instance;
    private float infoDisplayTime = 30;
    private GameObject myGameObjectParent;

    void Awake(){
        // The object survives scene loads, and the most recently awakened instance replaces the
        // static reference.
        DontDestroyOnLoad(transform);
        ProtoDev_Info.instance = this;
        myGameObjectParent = this.gameObject;

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("login")){

            myGameObjectParent.GetComponentInChildren<TextMesh>().text = "DRI Proto Version";
            infoDisplayTime = 2;

        }else{
            myGameObjectParent.GetComponentInChildren<TextMesh>().text = "";
            infoDisplayTime = 30;
        }

        myGameObjectParent.GetComponent<MeshRenderer>().sortingLayerName = "MenuCanvas";
        myGameObjectParent.GetComponent<MeshRenderer>().sortingOrder = 7;
    }

    void Update(){

        infoDisplayTime = infoDisplayTime - Time.deltaTime;

        // The timer keeps falling below zero, so the text is blanked again every frame until
        // showProtoDev_Info sets a new time.
        if (infoDisplayTime <= 0){
            myGameObjectParent.GetComponentInChildren<TextMesh>().text = "";
        }
    }

    public void showProtoDev_Info(string text){

        showProtoDev_Info(text, 30.0f);
    }

    public void showProtoDev_Info(string text, float incTime){
        myGameObjectParent.GetComponentInChildren<TextMesh>().text = text;
        infoDisplayTime = incTime;
    }    
}
