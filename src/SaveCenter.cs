using DraraRel.Assets.Common_Scripts;
using UnityEngine;

/// <summary>
/// This class has no state or behaviour, and both of its Unity callbacks are empty.
/// </summary>
public class SaveCenter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
}
