/// <summary>
/// Shared publisher data: a store flag and vKey content string for each of Android and iOS, with
/// the flags false and the strings empty by default.
/// </summary>
public class CoppaController
{
	public static readonly CoppaController Instance = new CoppaController();

	public PublisherData GeneralPublisherData = new PublisherData();

	public class PublisherData
	{
		public bool StoreAndroidvKey;
		public bool StoreiOSvKey;
		public string AndroidvKeyContent = "";
		public string iOSvKeyContent = "";
	}
}
