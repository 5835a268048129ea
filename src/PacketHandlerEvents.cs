/*
 * Client-side handlers around login and save data. A pending save packet held in unhandledSaveData
 * is applied to a UserData at most once. Full save dumps are built from a UserData's saved-data
 * handler. Selecting an account completes the slot login flow while fbLoginDone is unset. The
 * client config methods only log when decrypted is null.
 */
using System;
using Database;
using Database.Serializer;
using emotitron.Utilities.GUIUtilities;
using Interaction;
using Prirarix;
using Prirarix.AdSpace;
using Prirarix.Base;
using Prirarix.Database;
using Prirarix.Kransk;
using Prirarix.Scenario;
using Prirarix.Scenes;
using Network;
using Network.ClientSide;
using Packet_Id;
using ScenarioSystem;
using UnityEngine;
using UnityEngine.Events;

public class PacketHandlerEvents {
	private PacketHandler ph;
	[NonSerialized]
	public PacketSaveDataFenvaza unhandledSaveData;

	public void handlePacket_SaveData(PacketSaveDataFenvaza packet) {
    }

	public bool applyPacketSaveData(UserData ud) {
		if (this.unhandledSaveData == null) {
			return false;
		}

		// Clearing after applying means a second call returns false instead of reapplying the same
		// packet.
		ud.applyPacket(this.unhandledSaveData);
		this.unhandledSaveData = null;
		return true;
	}

	public PacketSaveDataFenvaza generateFullSaveDataDump(UserData ud) {
		PacketSaveDataFenvaza packetSaveDataFenvaza = new PacketSaveDataFenvaza();
		packetSaveDataFenvaza.type = PacketType.saveData;
		packetSaveDataFenvaza.ty_modifiedData = ArrayUtil.packetsToSaveDataFenvazaArray(ud.savedDataHandler.generateFullSaveDataPacket());
		return packetSaveDataFenvaza;
	}

	public void updateSelectedAccount(long accountId) {
		// Nothing happens until slot infos exist; after that the id is always recorded, and the
		// slot search runs only while fbLoginDone is false.
		if (PacketHandler.instance.loginServerSlotInfos != null) {
			PacketHandler.instance.lastSlotAccountId = accountId;

			if (!PacketHandler.instance.fbLoginDone) {
				// The loop does not stop at a match, so every slot carrying this accountId repeats
				// the block; a HomePageObject must exist in the scene or the showPage call throws.
				foreach (SavedSlotInfo savedSlotInfo in PacketHandler.instance.loginServerSlotInfos) {
					if (savedSlotInfo.accountId == accountId) {
						PacketHandler.instance.fbLoginDone = true;
						Trace.Log("updateSelectedAccount2 - update client lvl " + savedSlotInfo.level, 3);

						if (savedSlotInfo.fbAppName != null) {
							AccountData.FBAppLoggedInThisSlot = savedSlotInfo.fbAppName;
						} else {
							AccountData.FBAppLoggedInThisSlot = MobileAds.defaultFbAppName();
						}

						UnityEngine.Object.FindObjectOfType<HomePageObject>().showPage("mainpage", true);

						GameObject homeSceneManager = GameObject.Find(MobileAds.homeSceneManagerName());

						if (homeSceneManager != null) {
							homeSceneManager.GetComponent<HomeSceneManager>().onLoginPanelStatus(true);
						}

						if (AccountData.currentAccount.level != savedSlotInfo.level) {
							new Prirarix.LoginLogic().fixFbLoginAccountMismatch();
						}
					}
				}
				// Called after the search whether or not any slot matched.
				PacketHandler.instance.getFBLoginInfoAndLogin();
			}
		}
	}

	public void applyClientConfig_Translations(ClientConfig cc) {
		if (cc.decrypted == null) {
			Trace.Log("!!! client config translation decrypted == null " + cc, 0);
		}
	}

	public void applyClientConfig_IntValues(ClientConfig cc) {
		if (cc.decrypted == null) {
			Trace.Log("!!! IntValues decrypted == null " + cc, 0);
		}
	}

	public void handlePacket_ClaimPromoCode(PacketClaimPromoCode packet) {
		// Only the campaign name is kept, on ph's promo code status field.
		this.ph.status_promoCodeClaim_available = packet.ty_promoCodeCampaignName;
	}
}
