/*
 * Scrolls two transforms along world y at speed units per second and sends each back to its
 * position from Start once it passes y 119 moving up or -119 moving down.
 */
using UnityEngine;

public class ScrollingBackground : MonoBehaviour
{
    public Transform Partern1;
    
    public Transform Partern2;

    public float speed;
    
    private Vector3 OriginalPos1;
    
    private Vector3 OriginalPos2;
    
    // Use this for initialization
    private void Start ()
    {
        OriginalPos1 = Partern1.position;
        OriginalPos2 = Partern2.position;
    }
    
    // Update is called once per frame
    private void Update ()
    {
        float direction = 1;

        // The sign of speed picks which bound applies; speed 0 counts as upward.
        if (speed < 0)
        {
            direction = -1;
        }
        
        Move(Partern1);
        Move(Partern2);

        if (direction > 0)
        {
            if (Partern1.position.y > 119)
            {
                Partern1.position = OriginalPos1;
            }
        
            if (Partern2.position.y > 119)
            {
                Partern2.position = OriginalPos2;
            }
        }
        else
        {
            if (Partern1.position.y < -119)
            {
                Partern1.position = OriginalPos1;
            }
        
            if (Partern2.position.y < -119)
            {
                Partern2.position = OriginalPos2;
            }
        }
    }
    
    private void Move(Transform t)
    {
        // Moves by speed per second, independent of frame rate: speed 50 at deltaTime 0.02 adds 1
        // unit up, and a negative speed moves down.
        var desireDistance = (Vector3.up * speed) * Time.deltaTime;
        t.position += desireDistance;
    }
}
