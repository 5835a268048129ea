/*
 * Steps a child mesh's texture offset through sprite-sheet tiles every
 * AnimDuration/AnimationImages seconds and spins the object about world Z. Start caches the
 * material that Update writes to. Rotate runs each frame and from OnEnable, and also flips the
 * object once and syncs the children's rotation.
 */
using UnityEngine;

public class BillboardSprite : MonoBehaviour
{
	public float AnimDuration = 10f;

	public int AnimationImages = 3;

	public int TilingX = 1;

	public int TilingY = 3;

	/// <summary>
	/// Degrees turned about world Z over one AnimDuration; with the defaults, 100/10 gives 10
	/// degrees per second.
	/// </summary>
	public float AnimationLengthWorldSpaceZ = 100f;

	[System.NonSerialized]
	public Transform MyTransform;
	[System.NonSerialized]
	public float Elapsed = 0f;

	[System.NonSerialized]
	public Material MyMaterial;

	[System.NonSerialized]
	public int Row = 1;

	[System.NonSerialized]
	public int Col = 1;

	[System.NonSerialized]
	public int Index = 1;

	[System.NonSerialized]
	public int ResetIndex = 0;

	[System.NonSerialized]
	public bool Flipped = false;

	private void Start()
	{
		MyTransform = gameObject.GetComponent<Transform>();
		Elapsed = 0f;

		var part = gameObject.GetComponentInChildren<ParticleSystem>();
		var main = part.main;
		main.useUnscaledTime = true;

		var plane = gameObject.GetComponentInChildren<MeshRenderer>();
		MyMaterial = plane.material;
		Row = 1;
		Col = 1;
		Index = 1;
		ResetIndex = (TilingX * TilingY) - AnimationImages +1;
	}

	private void Update()
	{
		float dt = Time.deltaTime;
		Elapsed = Elapsed + dt;
		if (Elapsed >= AnimDuration/(AnimationImages))
		{
			Elapsed = Elapsed - (AnimDuration/(AnimationImages));
			// The offset uses the tile before advancing: with TilingX 1 and TilingY 3, Row 1 gives
			// (0, 0.667) and Row 2 gives (0, 0.333), stepping down the sheet from the top.
			MyMaterial.mainTextureOffset = new Vector2((float)(1/(float)TilingX)*(float)(Col-1),1-((float)(1/(float)TilingY)*Row));
			Index++;
			// Col cycles 1..TilingX, and each wrap back to 1 moves to the next row, so with
			// TilingX 1 the row advances every frame.
			Col = (Col%TilingX)+1;
			if (Col == 1)
			{
				Row++;
			}
			if (Index == ResetIndex)
			{
				Row = 1;
				Col = 1;
				Index = 1;
			}
		}
		Rotate(dt);
	}

	public void OnEnable()
    {
		MyTransform = gameObject.GetComponent<Transform>();
		Rotate(0);
	}

	private void Rotate(float dt)
    {
		MyTransform.Rotate(0,0,AnimationLengthWorldSpaceZ/AnimDuration*dt,Space.World);
		// More than 250 units below the main camera, the sprite is flipped 180 degrees about Z, once.
		if (!Flipped && MyTransform.position.y < Camera.main.transform.position.y - 250)
        {
			Flipped = true;
			MyTransform.eulerAngles = MyTransform.eulerAngles + new Vector3(0, 0, 180);
		}

		if (MyTransform.eulerAngles.z != 0)
        {
			int i = 0;
			while (i < transform.GetChildCount())
			{
				MyTransform.GetChild(i).localRotation = MyTransform.rotation;
				i++;
			}
		}
	}
}
