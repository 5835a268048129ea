/*
 * Event system that registers itself as the shared static instance in Awake, after base setup.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DummyEventSystemBase : EventSystem
{
    public DummyInputModuleBase dummyInputModule;

    protected override void Awake()
    {
        base.Awake();
        MainBase.DummyEventSystemInstance = this;
    }
}
