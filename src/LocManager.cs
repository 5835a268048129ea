/*
 * Loads localized text from a JSON resource into one key-to-text dictionary per language. The
 * starting language comes from the player's saved I2 code, and lookups use either the current
 * language or a named one, falling back to the key itself.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

public class LocManager : MonoBehaviour
{
    public enum LANGCODE
    {
        NONE,
        EN,
        JP,
    }
    
    private static LocManager _instance;
    private LocAsset locAsset;
    public LANGCODE CurrentLang = LANGCODE.EN;
    private Dictionary<LANGCODE, Dictionary<string, string>> AllText;
    public Dictionary<string, string> CurrentDic;


    public static LocManager Instance
    {
        get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        // Each Awake replaces the static reference. GetText called before any Awake throws
        // NullReferenceException.
        _instance = this;
        locAsset = ScriptableObject.CreateInstance<LocAsset>();
        TextAsset data = Resources.Load<TextAsset>("Localization/LocTexts");
        // Each row: the key, then its text per language in LANGCODE order from EN.
        foreach (string[] row in JsonConvert.DeserializeObject<string[][]>(data.text))
            locAsset.AddText(row);
        // Only EN and JP get dictionaries, so passing NONE to SetDefaultlang throws
        // KeyNotFoundException.
        AllText = new Dictionary<LANGCODE, Dictionary<string, string>>();
        AllText[LANGCODE.EN] = new Dictionary<string, string>();
        ParseData(AllText[LANGCODE.EN], locAsset.EN_Text);
        AllText[LANGCODE.JP] = new Dictionary<string, string>();
        ParseData(AllText[LANGCODE.JP], locAsset.JP_Text);
        CurrentLang = LangCodeOf(PlayerPreferences.Instance.Language);
        SetDefaultlang(CurrentLang);
    }

    private void Start()
    {

    }

    private void ParseData(Dictionary<string, string> dic, List<LocAsset.LocPair> data)
    {
        // Cleared first so no stale keys remain. A key listed twice keeps its later text.
        dic.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            dic[data[i].key] = data[i].value;
        }
    }

    // The LANGCODE of an I2 language code: I2's languages are listed in LANGCODE order from EN.
    public static LANGCODE LangCodeOf(string i2Code)
    {
        // IndexOf is zero-based, so adding 1 skips NONE: the second listed code gives 1 + 1 = 2,
        // which is JP. An unlisted code gives -1 + 1 = 0, which is NONE.
        return (LANGCODE)(I2.Loc.LocalizationManager.GetAllLanguagesCode().IndexOf(i2Code) + 1);
    }

    public void SetDefaultlang(LANGCODE code)
    {
        CurrentLang = code;
        CurrentDic = AllText[code];
    }

    private string _GetText(string key, LANGCODE code = LANGCODE.NONE)
    {
        if (code == LANGCODE.NONE)
        {
            // A missing key returns the key itself, so an untranslated label shows its key.
            return CurrentDic.GetValueOrDefault(key, key);
        }
        else
        {
            return AllText[code].GetValueOrDefault(key, key);
        }
    }

    public static string GetText(string key, LANGCODE code = LANGCODE.NONE)
    {
        return Instance._GetText(key, code);
    }
}
