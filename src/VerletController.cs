using System;
using UnityEngine;

/// <summary>
/// Verlet-simulated points of an object; ShadowController sizes its shadow from a point's radius.
/// </summary>
public partial class VerletController : MonoBehaviour
{
    public Controller[] controllers;

    [Serializable]
    public partial class Controller
    {
        public float radius;
    }
}
