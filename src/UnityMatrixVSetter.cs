/*
 * Component holding a DummyCamera reference and a runtime-only cached Transform for it, with Start
 * and LateUpdate hooks.
 */
using UnityEngine;

public class UnityMatrixVSetter : MonoBehaviour
{
    public Camera DummyCamera;

    [System.NonSerialized] public Transform DummyCameraTransform;

    private void Start()
    {
    }

    private void LateUpdate()
    {
    }
}
