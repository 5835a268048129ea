/*
 * Declares data-only types: Unity MonoBehaviour components whose public fields hold scene
 * references and settings, plus an event record with an id and payload, two enums and a mission
 * save record. Each type and field carries a Token attribute, and each instance field carries a
 * FieldOffset giving its byte position. Offsets rise by the size of the previous field plus
 * alignment padding, so inserting, removing or resizing a field shifts every offset after it. The
 * one method, Start, has an empty body. Warning 0169, about private fields that are never used, is
 * silenced for the whole file and restored at its end.
 */
#pragma warning disable 0169
using System;
using TMPro;
using System.Runtime.CompilerServices;
using Il2CppDummyDll;

[Token(Token = "0x200008B")]
public class InputFlagsUiElement : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The EnumMaskAttribute entry names the attribute applied to inputFlags, which sits at 0x18,
	/// the first offset used by every MonoBehaviour type here.
	/// </summary>
	[Token(Token = "0x4000429")][FieldOffset(Offset = "0x18")] [AttributeAttribute(Name = "EnumMaskAttribute", RVA = "0x64C8C8", Offset = "0x64C8C8")]
	public Prirarix.Base.InputFlags inputFlags;

	/// <summary>
	/// Unity still calls Start once before the first frame update, but with an empty body it reads
	/// and changes nothing.
	/// </summary>
	protected void Start()
	{
	}
}

/// <summary>
/// LTEvent is a plain class, so its first field starts at 0x10 rather than 0x18; data lands at 0x18
/// after id's four bytes and four bytes of padding.
/// </summary>
[Token(Token = "0x200001D")]
public class LTEvent
{
	[Token(Token = "0x400013A")][FieldOffset(Offset = "0x10")]
	public int id;
	
	[Token(Token = "0x400013B")][FieldOffset(Offset = "0x18")]
	public object data;
}

[Token(Token = "0x200036F")]
public class LaneAsset : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// LaneType, LaneDependent, Lane and used each take one byte, packed from 0x18 to 0x1B, before
	/// VisibilityBlocker is aligned to 0x20.
	/// </summary>
	[Token(Token = "0x4001E32")][FieldOffset(Offset = "0x18")]
	public Enums.LaneType LaneType;
	
	[Token(Token = "0x4001E33")][FieldOffset(Offset = "0x19")]
	public bool LaneDependent;
	
	[Token(Token = "0x4001E34")][FieldOffset(Offset = "0x1A")]
	public Enums.LANE Lane;
	
	/// <summary>
	/// NonSerialized keeps used out of the saved scene or prefab, so it is zero in each new
	/// instance until code sets it.
	/// </summary>
	[NonSerialized] [Token(Token = "0x4001E35")][FieldOffset(Offset = "0x1B")]
	public byte used;
	
	[Token(Token = "0x4001E36")][FieldOffset(Offset = "0x20")]
	public UnityEngine.Transform VisibilityBlocker;
	
	[Token(Token = "0x4001E37")][FieldOffset(Offset = "0x28")]
	public UnityEngine.Transform Shadow;
	
	[Token(Token = "0x4001E38")][FieldOffset(Offset = "0x30")] [AttributeAttribute(Name = "TooltipAttribute", RVA = "0x64FFEC", Offset = "0x64FFEC")]
	public bool CannotOptimizeInstantiate;
	
	/// <summary>
	/// CannotOptimizeInstantiate at 0x30 is padded to eight bytes so that this array reference
	/// aligns at 0x38.
	/// </summary>
	[Token(Token = "0x4001E39")][FieldOffset(Offset = "0x38")]
	public UnityEngine.Transform[] Renderers;
	
	/// <summary>
	/// The HeaderAttribute entry is attached to FetchRenderers, the last field at 0x40.
	/// </summary>
	[Token(Token = "0x4001E3A")][FieldOffset(Offset = "0x40")] [AttributeAttribute(Name = "HeaderAttribute", RVA = "0x650024", Offset = "0x650024")]
	public bool FetchRenderers;
}

/// <summary>
/// Ten UI references sit eight bytes apart, from 0x18 to 0x60.
/// </summary>
[Token(Token = "0x200034B")]
public class LeaderboardRowTemplate : UnityEngine.MonoBehaviour
{
	[Token(Token = "0x4001D29")][FieldOffset(Offset = "0x18")]
	public UnityEngine.UI.RawImage RowNumberBGImage;
	
	[Token(Token = "0x4001D2A")][FieldOffset(Offset = "0x20")]
	public TextMeshProUGUI RowNumberText;
	
	[Token(Token = "0x4001D2B")][FieldOffset(Offset = "0x28")]
	public UnityEngine.UI.RawImage UserNameBGImage;
	
	[Token(Token = "0x4001D2C")][FieldOffset(Offset = "0x30")]
	public UnityEngine.UI.Image UserAvatarImage;
	
	[Token(Token = "0x4001D2D")][FieldOffset(Offset = "0x38")]
	public TextMeshProUGUI UserNameText;
	
	[Token(Token = "0x4001D2E")][FieldOffset(Offset = "0x40")]
	public UnityEngine.UI.RawImage UserScoreBG;
	
	[Token(Token = "0x4001D2F")][FieldOffset(Offset = "0x48")]
	public TextMeshProUGUI UserScoreText;
	
	[Token(Token = "0x4001D30")][FieldOffset(Offset = "0x50")]
	public UnityEngine.UI.RawImage RewardBG;
	
	[Token(Token = "0x4001D31")][FieldOffset(Offset = "0x58")]
	public TextMeshProUGUI RewardAmountText;
	
	[Token(Token = "0x4001D32")][FieldOffset(Offset = "0x60")]
	public UnityEngine.UI.Image RewardImage;
	
	/// <summary>
	/// UserScore and player are NonSerialized and share the eight bytes after RewardImage: the int
	/// at 0x68 and the bool at 0x6C.
	/// </summary>
	[NonSerialized] [Token(Token = "0x4001D33")][FieldOffset(Offset = "0x68")]
	public int UserScore;
	
	[NonSerialized] [Token(Token = "0x4001D34")][FieldOffset(Offset = "0x6C")]
	public bool player;
}

[Token(Token = "0x2000012")]
public enum LeanProp
{
	/// <summary>
	/// Values count up from 0 to 9 in declaration order, so a cast between int and LeanProp follows
	/// this order.
	/// </summary>
	[Token(Token = "0x40000D2")] position = 0, [Token(Token = "0x40000D3")] localPosition = 1, [Token(Token = "0x40000D4")] x = 2, [Token(Token = "0x40000D5")] y = 3, [Token(Token = "0x40000D6")] z = 4, [Token(Token = "0x40000D7")] localX = 5, [Token(Token = "0x40000D8")] localY = 6, [Token(Token = "0x40000D9")] localZ = 7, [Token(Token = "0x40000DA")] scale = 8, [Token(Token = "0x40000DB")] color = 9
}

/// <summary>
/// Six references sit eight bytes apart, from 0x18 to 0x40.
/// </summary>
[Token(Token = "0x200034C")]
public class LoginRewardTemplate : UnityEngine.MonoBehaviour
{
	[Token(Token = "0x4001D35")][FieldOffset(Offset = "0x18")]
	public TextMeshProUGUI DayNumberText;
	
	[Token(Token = "0x4001D36")][FieldOffset(Offset = "0x20")]
	public UnityEngine.UI.Image BGImage;
	
	[Token(Token = "0x4001D37")][FieldOffset(Offset = "0x28")]
	public UnityEngine.UI.Image RewardIcon;
	
	[Token(Token = "0x4001D38")][FieldOffset(Offset = "0x30")]
	public TextMeshProUGUI RewardSumText;
	
	[Token(Token = "0x4001D39")][FieldOffset(Offset = "0x38")]
	public UnityEngine.Animation CollectAnim;
	
	[Token(Token = "0x4001D3A")][FieldOffset(Offset = "0x40")]
	public UnityEngine.UI.Image CollectedImage;
}

[Token(Token = "0x2000083")]
public class MeshGizmo : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// drawColor is four floats, 16 bytes from 0x18, so mesh follows at 0x28.
	/// </summary>
	[Token(Token = "0x40003DF")][FieldOffset(Offset = "0x18")]
	public UnityEngine.Color drawColor;
	
	[Token(Token = "0x40003E0")][FieldOffset(Offset = "0x28")]
	public UnityEngine.Mesh mesh;
}

[Token(Token = "0x2000084")]
public class MeshNormalGizmo : UnityEngine.MonoBehaviour
{
	[Token(Token = "0x40003E1")][FieldOffset(Offset = "0x18")]
	public float lineLen;
	
	/// <summary>
	/// The RangeAttribute entry names the attribute applied to MoveTowardsCenter, a float packed
	/// right after lineLen at 0x1C.
	/// </summary>
	[Token(Token = "0x40003E2")][FieldOffset(Offset = "0x1C")] [AttributeAttribute(Name = "RangeAttribute", RVA = "0x64C868", Offset = "0x64C868")]
	public float MoveTowardsCenter;
	
	[Token(Token = "0x40003E3")][FieldOffset(Offset = "0x20")]
	public bool UpdateMeshData;
	
	/// <summary>
	/// The five bools from 0x20 to 0x24 take one byte each, and ShowOnlyTriangleIndex is then
	/// aligned up to 0x28.
	/// </summary>
	[Token(Token = "0x40003E4")][FieldOffset(Offset = "0x21")]
	public bool DrawTris;
	
	[Token(Token = "0x40003E5")][FieldOffset(Offset = "0x22")]
	public bool DrawTangents;
	
	[Token(Token = "0x40003E6")][FieldOffset(Offset = "0x23")]
	public bool NormalizeNormals;
	
	[Token(Token = "0x40003E7")][FieldOffset(Offset = "0x24")]
	public bool ShowTriangleIndexes;
	
	[Token(Token = "0x40003E8")][FieldOffset(Offset = "0x28")] [AttributeAttribute(Name = "TooltipAttribute", RVA = "0x64C880", Offset = "0x64C880")]
	public int ShowOnlyTriangleIndex;
	
	[Token(Token = "0x40003E9")][FieldOffset(Offset = "0x2C")]
	public bool DrawSingleTriangleMesh;
	
	[Token(Token = "0x40003EA")][FieldOffset(Offset = "0x2D")]
	public bool DebugMesh;
	
	[Token(Token = "0x40003EB")][FieldOffset(Offset = "0x30")]
	public UnityEngine.Vector2 DebugUvPositionOffset;
	
	[Token(Token = "0x40003EC")][FieldOffset(Offset = "0x38")]
	public bool DebugUvOverTexture;
	
	[Token(Token = "0x40003ED")][FieldOffset(Offset = "0x40")]
	public string TextureName;
	
	[Token(Token = "0x40003EE")][FieldOffset(Offset = "0x48")]
	public bool MoveSceneCameraToUvTexture;
	
	/// <summary>
	/// Four Colors follow 16 bytes apart, at 0x4C, 0x5C, 0x6C and 0x7C, ending at 0x8C where
	/// TriangleIndexFontSize starts.
	/// </summary>
	[Token(Token = "0x40003EF")][FieldOffset(Offset = "0x4C")]
	public UnityEngine.Color NormalColor;
	
	[Token(Token = "0x40003F0")][FieldOffset(Offset = "0x5C")]
	public UnityEngine.Color TangentColor;
	
	[Token(Token = "0x40003F1")][FieldOffset(Offset = "0x6C")]
	public UnityEngine.Color TriangleColor;
	
	[Token(Token = "0x40003F2")][FieldOffset(Offset = "0x7C")]
	public UnityEngine.Color TriangleIndexColor;
	
	[Token(Token = "0x40003F3")][FieldOffset(Offset = "0x8C")]
	public int TriangleIndexFontSize;
	
	[Token(Token = "0x40003F4")][FieldOffset(Offset = "0x90")]
	public int UvIndex;
	
	/// <summary>
	/// uvBounds fills 16 bytes from 0x94 to 0xA4, after which verts is aligned to 0xA8.
	/// </summary>
	[Token(Token = "0x40003F5")][FieldOffset(Offset = "0x94")]
	public UnityEngine.Vector4 uvBounds;
	
	/// <summary>
	/// The NonSerialized arrays from verts to tris, and MyMeshFilter and MyMesh, are not saved with
	/// the object, so they are null in each new instance until assigned.
	/// </summary>
	[NonSerialized] [Token(Token = "0x40003F6")][FieldOffset(Offset = "0xA8")]
	public UnityEngine.Vector3[] verts;
	
	[NonSerialized] [Token(Token = "0x40003F7")][FieldOffset(Offset = "0xB0")]
	public UnityEngine.Vector3[] normals;
	
	[NonSerialized] [Token(Token = "0x40003F8")][FieldOffset(Offset = "0xB8")]
	public UnityEngine.Vector4[] tangents;
	
	[NonSerialized] [Token(Token = "0x40003F9")][FieldOffset(Offset = "0xC0")]
	public UnityEngine.Vector2[] uvs;
	
	[NonSerialized] [Token(Token = "0x40003FA")][FieldOffset(Offset = "0xC8")]
	public UnityEngine.Vector2[] uvs2;
	
	[NonSerialized] [Token(Token = "0x40003FB")][FieldOffset(Offset = "0xD0")]
	public UnityEngine.Vector2[] uvs3;
	
	[NonSerialized] [Token(Token = "0x40003FC")][FieldOffset(Offset = "0xD8")]
	public UnityEngine.Vector2[] uvs4;
	
	[NonSerialized] [Token(Token = "0x40003FD")][FieldOffset(Offset = "0xE0")]
	public UnityEngine.Vector2[] uvs5;
	
	[NonSerialized] [Token(Token = "0x40003FE")][FieldOffset(Offset = "0xE8")]
	public UnityEngine.Color[] colors;
	
	[NonSerialized] [Token(Token = "0x40003FF")][FieldOffset(Offset = "0xF0")]
	public int[] tris;
	
	[NonSerialized] [Token(Token = "0x4000400")][FieldOffset(Offset = "0xF8")]
	public UnityEngine.MeshFilter MyMeshFilter;
	
	[NonSerialized] [Token(Token = "0x4000401")][FieldOffset(Offset = "0x100")]
	public UnityEngine.Mesh MyMesh;
	
	/// <summary>
	/// Private, so only MeshNormalGizmo's own members can reach it; the int at 0x108 is followed by
	/// padding up to GeneratedMesh at 0x110.
	/// </summary>
	[NonSerialized] [Token(Token = "0x4000402")][FieldOffset(Offset = "0x108")]
	private int _ShownTriangleIndex;
	
	[NonSerialized] [Token(Token = "0x4000403")][FieldOffset(Offset = "0x110")]
	private UnityEngine.Mesh GeneratedMesh;
}

[Token(Token = "0x2000302")]
public class MissionButton : UnityEngine.MonoBehaviour
{
	[Token(Token = "0x4001A5B")][FieldOffset(Offset = "0x18")]
	public InputListener ButtonInputListener;
	
	[Token(Token = "0x4001A5C")][FieldOffset(Offset = "0x20")]
	public UnityEngine.UI.Image ButtonBGImage;
	
	[Token(Token = "0x4001A5D")][FieldOffset(Offset = "0x28")]
	public TextMeshProUGUI MissionNumberText;
	
	[Token(Token = "0x4001A5E")][FieldOffset(Offset = "0x30")]
	public UnityEngine.UI.Image LockedImage;
	
	[Token(Token = "0x4001A5F")][FieldOffset(Offset = "0x38")]
	public UnityEngine.UI.Image DoneImage;
	
	[Token(Token = "0x4001A60")][FieldOffset(Offset = "0x40")]
	public UnityEngine.UI.Image UnlockImage;
	
	[Token(Token = "0x4001A61")][FieldOffset(Offset = "0x48")]
	public UnityEngine.RectTransform StarsHolder;
	
	/// <summary>
	/// Stars, at 0x50, follows seven single references laid out eight bytes apart from 0x18 to
	/// 0x48.
	/// </summary>
	[Token(Token = "0x4001A62")][FieldOffset(Offset = "0x50")]
	public UnityEngine.UI.Image[] Stars;
}

[Token(Token = "0x200029D")]
public enum MissionObjectiveType
{
	/// <summary>
	/// COUNT is 9, the number of values before it with NONE included, so it marks the end of the
	/// list rather than a real objective. New kinds go before it and it must stay last.
	/// </summary>
	[Token(Token = "0x40015E9")] NONE = 0, [Token(Token = "0x40015EA")] COIN_COLLECTING = 1, [Token(Token = "0x40015EB")] DISTANCE_RUN = 2, [Token(Token = "0x40015EC")] ENEMY_HIT = 3, [Token(Token = "0x40015ED")] BOSS_DEFEATED = 4, [Token(Token = "0x40015EE")] WALLRUN = 5, [Token(Token = "0x40015EF")] ZIPLINE = 6, [Token(Token = "0x40015F0")] JUMPPAD = 7, DASH_AIR = 8, [Token(Token = "0x40015F1")] COUNT = 9
}

/// <summary>
/// Serializable lets serializers that honor this attribute, including Unity's, write ID, state and
/// CurrentStar.
/// </summary>
[Serializable]
[Token(Token = "0x20002A4")]
public class MissionSaveData
{
	[Token(Token = "0x4001613")][FieldOffset(Offset = "0x10")]
	public string ID;
	
	/// <summary>
	/// state sits at 0x18 and CurrentStar at 0x1C, so MissionState takes four bytes here.
	/// </summary>
	[Token(Token = "0x4001614")][FieldOffset(Offset = "0x18")]
	public MissionState state;
	
	[Token(Token = "0x4001615")][FieldOffset(Offset = "0x1C")]
	public int CurrentStar;
}
#pragma warning restore 0169
