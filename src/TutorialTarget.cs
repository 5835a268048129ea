using System;
using UnityEngine;

// A menu tutorial target: the GameObjects found by name (active ones).
[Serializable]
public class TutorialTarget
{
	public string[] names;

	public Transform[] GetTransform()
	{
		return Array.ConvertAll(names, n => GameObject.Find(n)?.transform);
	}
}
