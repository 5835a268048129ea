using Prirarix.Base;
using UnityEngine.UI;

// The settings panel: music and sound toggles (AudioSystem keeps them), and the language control (LanguageSelect over Settings).
public class UiCanvas_Settings : GUIPanel
{
	public Toggle musicToggle;

	public Toggle soundsToggle;

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		musicToggle.isOn = GameSettings.MusicOn;
		soundsToggle.isOn = GameSettings.SoundsOn;
		musicToggle.onValueChanged.AddListener(on => musicToggle.isOn = AudioSystem.instance.setMusicOnOff());
		soundsToggle.onValueChanged.AddListener(on => soundsToggle.isOn = AudioSystem.instance.setSoundsOnOff());
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void animatorEventFinished()
	{
		exit();
	}
}
