/*
 * A singleton client packet handler built on NetworkPacketHandler. Awake loads three bundled
 * binary tables (translations, int values, general configs) into StringConfigs, IntConfigs and
 * GeneralConfigs, and passes some tagged general configs on to MobileAds. Update drives a
 * "connecting" popup from handleEventsInMenu, records handshake and login progress flags, and
 * closes the connection after a pending ping finishes. handleMessages checks each packet's
 * checksum against ProjectUniqueId and dispatches it by type, sending save-data and promo-code
 * packets to PacketHandlerEvents. Shared-data packets arriving on the threaded path are kept in
 * lastPacketSharedData, where the ghost block in handleMessages parses them on the main thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Database;
using Database.Serializer;
using emotitron.Utilities.GUIUtilities;
using emotitron.Utilities.Security;
using Prirarix;
using Prirarix.Base;
using Prirarix.Database;
using Prirarix.Scenario;
using Prirarix.Scenes;
using Network;
using Packet_Id;
using RewardSystem;
using ScenarioSystem;
using UnityEngine;
using UnityEngine.UI;
using Interaction;

public class PacketHandler : NetworkPacketHandler {
	public PacketHandler() {
	}

	/// <summary>
	/// Three-state answer: DonKnowYet holds until some login slot carries a country code.
	/// </summary>
	public enum LateInitBool {
		DonKnowYet,
		True,
		False
	}

	/// <summary>
	/// networkVersion() and the outdated-app tooltip both use the literal 25, so that literal and
	/// this constant must be changed together.
	/// </summary>
	public const short NETWORK_VERSION = 25;

	public static PacketHandler instance;

	/// <summary>
	/// Used as the key for PacketChecksum.checksum in handleMessages, through getProjectUniqueId.
	/// </summary>
	public const int ProjectUniqueId = 73790264;

	[NonSerialized]
	public PacketHandlerEvents events;

	[NonSerialized]
	public bool startupDebug_handshakeStarted;

	[NonSerialized]
	public bool startupDebug_loginStarted;

	[NonSerialized]
	public bool startupDebug_firstPacketReceived;

	/// <summary>
	/// Update shows the connecting popup while this list has entries and hides it once the list is
	/// empty.
	/// </summary>
	[NonSerialized]
	public List<NetworkPacketHandler.Message> handleEventsInMenu;

	[NonSerialized]
	public MersenneTwister.MTRandom threadRandomGenerator;

	/// <summary>
	/// ghostDatasChecked and ghostsDownloadedCount together gate ghost parsing in handleMessages,
	/// which needs the flag set and a count of at least 2, and then resets both.
	/// </summary>
	[NonSerialized]
	public bool ghostDatasChecked;

	[NonSerialized]
	public bool ghostDataDownloadOngoing;

	[NonSerialized]
	public int ghostsDownloadedCount;

	private static string nameTranslations;

	private static string nameIntValues;

	private static string nameGeneralConfigs;

	public PacketSharedData lastPacketSharedData;

	/// <summary>
	/// When true, Update polls connection.pingServiceDone, and once it is done clears the flag and
	/// runs handlePingFinished_closeConnection.
	/// </summary>
	private bool waitingForPingCloseConnection;

	private void Awake() {
		// The instance is set first, because later code reaches this handler only through the
		// static.
		PacketHandler.instance = this;
        TextAsset textAsset = Resources.Load("share/translations_stat") as TextAsset;
        using (MemoryStream memoryStream = new MemoryStream(textAsset.bytes)) {
            using (BinaryReader binaryReader = new BinaryReader(memoryStream)) {
                SerializationUtil serializationUtil = new SerializationUtil(binaryReader);
                // Each table begins with a version string. Only "1.0" is read, and any other
                // version shows a tooltip and skips that table.
                string version = serializationUtil.readString();

                if (version.Equals("1.0")) {
                    int num = serializationUtil.readInt();
                    string[][] array = new string[num][];
                    for (int i = 0; i < array.Length; i++) {
                        // Each translation row has five strings, and the fifth is replaced by
                        // gette applied to a fixed prefix joined with the stored value.
                        array[i] = new string[5];
                        for (int j = 0; j < 5; j++) {
                            array[i][j] = serializationUtil.readString();
                        }

                        array[i][4] = gette("beil,a2ziq2b" + array[i][4]);
                    }

                    StringConfigs.loadFromArray(array);
                }
                else {
                    this.showTooltip("Error - Invalid translation file version (" + version + ")");
                }
                // The int-value table is read whether or not the translation table's version
                // matched.
                textAsset = (Resources.Load("share/intValues_stat") as TextAsset);
                using (MemoryStream memoryStream2 = new MemoryStream(textAsset.bytes)) {
                    using (BinaryReader binaryReader2 = new BinaryReader(memoryStream2)) {
                        SerializationUtil serializationUtil2 = new SerializationUtil(binaryReader2);
                        string version2 = serializationUtil2.readString();

                        if (version2.Equals("1.0")) {
                            int num2 = serializationUtil2.readInt();
                            string[][] array2 = new string[num2][];
                            for (int k = 0; k < array2.Length; k++) {
                                array2[k] = new string[3];
                                for (int l = 0; l < 3; l++) {
                                    array2[k][l] = serializationUtil2.readString();
                                }
                                // Each int-value row has three strings, and the third is
                                // overwritten with gette of the prefix joined with the second.
                                string decodedValue = gette("beil,a2ziq2b" + array2[k][1]);

                                array2[k][2] = decodedValue;
                            }

                            IntConfigs.loadFromArray(array2);
                            this.startupDebug_firstPacketReceived = false;
                            // General configs are loaded only when the int-value table's version
                            // is "1.0".
                            textAsset = (Resources.Load("share/generalConfigs_stat") as TextAsset);
                            using (MemoryStream memoryStream3 = new MemoryStream(textAsset.bytes)) {
                                using (BinaryReader binaryReader3 = new BinaryReader(memoryStream3)) {
                                    SerializationUtil serializationUtil3 = new SerializationUtil(binaryReader3);
                                    string version3 = serializationUtil3.readString();

                                    if (version3.Equals("1.0")) {
                                        int num3 = serializationUtil3.readInt();
                                        ClientConfig[] array3 = new ClientConfig[num3];
                                        for (int m = 0; m < array3.Length; m++) {
                                            array3[m] = new ClientConfig();
                                            array3[m].deserialize(serializationUtil3);

                                            // Configs with these four tags are handed to MobileAds
                                            // one at a time, before the whole array goes to
                                            // GeneralConfigs.
                                            if (array3[m].tag.Equals("versioni_opgt")) {
                                                MobileAds.applyVersionConfig(array3[m].text);
                                            }

                                            if (array3[m].tag.Equals("akitariha")) {
                                                MobileAds.applyAkitarihaConfig(array3[m].text);
                                            }

                                            if (array3[m].tag.Equals("loko_opgt")) {
                                                MobileAds.applyLokoConfig(array3[m].text);
                                            }

                                            if (array3[m].tag.Equals("birth_opgt")) {
                                                MobileAds.countryCode(array3[m].text);
                                            }
                                        }

                                        GeneralConfigs.loadFromArray(array3);
                                        this.startupDebug_firstPacketReceived = false;

                                        NetworkPacketHandler.WriteLog(gette("beil,a2ziq2b,4Jw[xl,Z:t[ei,9k|[emrc"));
                                    }
                                    else {
                                        this.showTooltip("Error - Invalid sharedData_stat file version (" + version3 + ")");
                                    }
                                }
                            }
                        }
                        else {
                            this.showTooltip("Error - Invalid translation file version (" + version2 + ")");
                        }
                    }
                }
            }
        }
    }

	private void Start() {
		base.StartCoroutine(this.showProtoDev_Info());
	}

	private void Update() {
		if (this.waitingForPingCloseConnection && PacketHandler.instance.connection.pingServiceDone) {
			this.waitingForPingCloseConnection = false;
			// The tick count from the ping service is passed on and shown in the outdated-version
			// tooltip.
			this.handlePingFinished_closeConnection(PacketHandler.instance.connection.pingService_getTicks());
		}

        // The popup is created lazily, at most once, after startupDebug_firstPacketReceived turns
        // true. It starts hidden, and its text size is scaled by 1.1 and rounded, so 20 becomes
        // 22.
        if (this.popUp == null && PacketHandler.instance.startupDebug_firstPacketReceived) {
            GameObject gameObject = Resources.Load("popups/connectingPopup") as GameObject;
            this.popUp = UnityEngine.Object.Instantiate<GameObject>(gameObject, MenuCanvasUtils.findMenuCanvas(false).transform);
            this.popUp.SetActive(false);
            this.popUp.GetComponentInChildren<InteractionText>().setText(gette("beil,a2ziq2beil,a2ziq"), 0);
            this.popUp.GetComponentInChildren<InteractionText>().size = Mathf.RoundToInt((float)this.popUp.GetComponentInChildren<InteractionText>().size*1.1f);
        }
        if (this.popUp != null) {
            // flag is true once the loading scene has finished but no first packet has arrived. In
            // that state the popup moves under the splash if there is one, and otherwise it goes
            // back to the menu canvas.
            bool flag = !PacketHandler.instance.startupDebug_firstPacketReceived && SceneManager_V2.instance.loadingSceneFinished;

            if (flag && this.splash != null && this.popUp.transform.parent != this.splash.transform) {
                this.popUp.transform.SetParent(this.splash.transform);
            }
            else if (!flag && this.popUp.transform.parent != MenuCanvasUtils.findMenuCanvas(false).transform) {
                this.popUp.transform.SetParent(MenuCanvasUtils.findMenuCanvas(false).transform);
            }
            if (PacketHandler.instance.handleEventsInMenu != null && PacketHandler.instance.handleEventsInMenu.Count > 0 && !this.popUp.activeInHierarchy) {
                this.popUp.SetActive(true);
            }

            if (PacketHandler.instance.handleEventsInMenu != null && this.popUp.activeInHierarchy && PacketHandler.instance.handleEventsInMenu.Count == 0) {
                this.popUp.SetActive(false);
            }
        }
        // Progress values of 1 and 3 from connectingToServerProgress mark the handshake and login
        // stages. Each flag is set once and is never cleared here.
        if (!this.startupDebug_handshakeStarted && PacketHandler.instance.isConnecting() && PacketHandler.instance.connectionState == NetworkConnection.ConnectionState.connecting && PacketHandler.instance.connectingToServerProgress() >= 1) {
            this.startupDebug_handshakeStarted = true;
        }

        if (!this.startupDebug_loginStarted && PacketHandler.instance.isConnecting() && PacketHandler.instance.connectionState == NetworkConnection.ConnectionState.connecting && PacketHandler.instance.connectingToServerProgress() >= 3) {
            this.startupDebug_loginStarted = true;
        }
    }

	public override void reset() {
		base.reset();
	}

	public override long getMainAccountId() {
		// Account id and password both come from saved slot 0 of the main account.
		return PacketHandler.instance.getMainAccountSavedSlot(0, false).accountId;
	}

	public override string getMainAccountPass() {
		return PacketHandler.instance.getMainAccountSavedSlot(0, false).password;
	}

	public override long getProjectUniqueId() {
		return PacketHandler.ProjectUniqueId;
	}

	public override short networkVersion() {
		return 25;
	}

	/// <summary>
	/// Maps config type codes 0–4 to readable labels, and any other code gives "? SHARED DATA UNK".
	/// </summary>
	public override string clientConfigTypeToString(short ct) {
		switch (ct) {
			case 0:
				return "text [sharedData_stat]";
			case 1:
				return "value [sharedData_stat]";
			case 2:
				return "url [sharedData_stat]";
			case 3:
				return "bool [sharedData_stat]";
			case 4:
				return "int [sharedData_stat]";
		}

		return "? SHARED DATA UNK";
	}

	protected override void handleMessages(List<NetworkPacketHandler.Message> handleList) {
			// While a ghost download is running for a user with a non-empty fbId, this only logs.
			// Otherwise, once two or more ghosts are downloaded and checked, it resets both
			// counters and hands the parsed ghosts from lastPacketSharedData to the active scene.
			if (this.ghostDataDownloadOngoing && UserData.currentUserData.fbId != null && !UserData.currentUserData.fbId.Equals("")) {
				Trace.Log(gette("beil,a2ziq2b,6byoz)6`h!(6chgd,tzd,;}k[qq3byoz3chgd,tzd5=ecpj,nlubyoz)7X,~o|kz~zd["), 4, true);
			} else if (this.ghostsDownloadedCount >= 2 && this.ghostDatasChecked) {
				this.ghostsDownloadedCount = 0;
				this.ghostDatasChecked = false;
				List<ReadGhostData.GhostData> list = new List<ReadGhostData.GhostData>();
				int num2 = 0;
				PacketHandler.ParseGhostsFromSharedDataPacket(this.lastPacketSharedData, list, ref num2, out GhostDataPackMetaData_V2 ghostDataPackMetaData_V);
				SceneManager_V2.instance.getActiveScene().update_FriendProgress(list, ghostDataPackMetaData_V);
				Trace.Log(gette("beil,a2ziq2beil,6byoz)7X,~o|kz~zd[)^g$)ec#[bl|eng*eec#}kyzqymsl)lt)kyp,!b@="), 0, true);
			}

			using (List<NetworkPacketHandler.Message>.Enumerator enumerator = handleList.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					NetworkPacketHandler.Message msg = enumerator.Current;
					// handleMessageBefore runs for every message, including those already marked
					// handled.
					base.handleMessageBefore(msg);
					Packet packet = msg.packet;

					if (!msg.handled) {
						// A checksum mismatch shows a tooltip, forces a garbage collection and
						// disconnects, and the packet is not dispatched.
						if (packet.checksum != PacketChecksum.checksum(packet, PacketHandler.instance.getProjectUniqueId())) {
							this.showTooltip(gette("beil,a2ziq2b,7,1pj+n[w,t}zy,kxr,zc/hsppd,|xG{k*i| ,{c[s,!b@=,ecpj,k*w|1wlpj\\[m`s?Jxl|X| 8:18EL[cDD8JI_L_LZrf9D8IFH 9DJI_L_L_"));
							GC.Collect();
							PacketHandler.instance.disconnect(true);
						} else {
							switch (packet.type) {
								case PacketType.version:
									this.handlePacketAfter_version(packet);
									break;
								case PacketType.logout: {
									AccountData dat = base.getMainAccountSavedSlot(0, false);

									if (dat == null) {
										this.showTooltip("[forcedLogout] Got Logout-packet, but local MainAccount is NULL");
										// This return leaves handleMessages entirely, so any
										// messages after this logout packet in handleList are not
										// processed.
										return;
									}

									// Builds a diagnostic suffix with the scene name, loginId, hpf
									// or !hpf for whether a HomePage object exists, and the
									// account id, e.g. " (scene login pid 7 hpf a123)".
									string text = " (";

									try {
										UnityEngine.SceneManagement.Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
										text = text + "scene " + activeScene.name;
									} catch (System.Exception ex) {
										text = text + "ex@scenename:" + ex;
									}

									text = text + " pid " + this.loginId;
									GameObject gameObject = GameObject.Find("HomePage");

									if (gameObject != null) {
										text += " hpf";
									} else {
										text += " !hpf";
									}

									text = text + " a" + dat.accountId + ")";
									PacketLogout_FromServer packetLogout_FromServer = packet as PacketLogout_FromServer;

									// A login id that differs from ours and one that matches it
									// are logged differently, but both paths still force a logout
									// below.
									if (packetLogout_FromServer.loginId != this.loginId) {
										Trace.Log(gette("beil,a2ziq2b,6byoz)9X,~c-)ec*" + packetLogout_FromServer.loginId + "&) 4{pwO " + this.loginId + text), 5);
									} else {
										Trace.Log("[forcedLogout] p-" + packetLogout_FromServer.forcedLogout + "&l-9}asgfJw[xl,emrc" + text, 5);
									}

									// forcedLogout is set before logout(false) runs, so the logout
									// code can see that the server caused it.
									this.forcedLogout = true;
									PacketHandler.instance.logout(false);
									break;
								}
								case PacketType.threadedData:
									PacketHandler.instance.HandlePacket_threaded(this.connection, packet);
									break;
								case PacketType.saveData:
									PacketHandler.instance.handlePacketBefore_saveData(packet);
									break;
								case PacketType.claimPromoCode:
									this.handlePacketBefore_claimPromoCode(packet);
									break;
								case PacketType.clientConfig:
									this.handlePacketAfter_clientconfig(packet);
									break;
								case PacketType.sharedData:
									PacketHandler.instance.HandlePacketAfter_SharedData(packet);
									break;
								// Packet types without a case here pass through with no handling
								// in this method.
								case PacketType.pong:
									PacketHandler.instance.handlePacketAfter_pong(packet);
									break;
							}
						}
					}
				}
			}
	}

	public void handlePacketAfter_version(Packet packet) {
	}

	public void handlePacketBefore_saveData(Packet packet) {
		this.events.handlePacket_SaveData(packet as PacketSaveDataFenvaza);
	}

	public void handlePacketBefore_claimPromoCode(Packet packet) {
		this.events.handlePacket_ClaimPromoCode(packet as PacketClaimPromoCode);
	}

	public void handlePacketAfter_pong(Packet packet) {
	}

	/// <summary>
	/// Does a linear search of the friend list for the given network. Networks other than f6 and fb
	/// throw InvalidOperationException, and an id that isn't found returns null.
	/// </summary>
	public NetworkPacketHandler.SomeFriend getFriend(long someId, SoMeNetworks network) {
		NetworkPacketHandler.SomeFriend result;
		if (network == SoMeNetworks.f6) {
			foreach (NetworkPacketHandler.SomeFriend someFriend in this.all6SoMeFriends) {
				if (someFriend.id == someId) {
					return someFriend;
				}
			}
		} else {
			if (network != SoMeNetworks.fb) {
				throw new InvalidOperationException();
			}

			foreach (NetworkPacketHandler.SomeFriend someFriend2 in this.allFacebookFriends) {
				if (someFriend2.id == someId) {
					return someFriend2;
				}
			}
		}

		result = null;
		return result;
	}

	/// <summary>
	/// SaveChanges, GetBossDifficulty and BossPassed return true when not connected, even though
	/// nothing is sent. SaveData and SaveDataItems return false in that case.
	/// </summary>
	public bool sendPacket_SaveChanges(PacketSaveChange packet, bool flush = true) {
		if (this.connectionState is NetworkConnection.ConnectionState.connected) {
			return this.sendPacket(packet, true, true, flush);
		}

		return true;
	}

	public bool sendPacket_SaveData(PacketSaveDataFenvaza packet, bool flush = true) {
		bool result;
		if (this.connectionState != NetworkConnection.ConnectionState.connected) {
			result = false;
		} else {
			result = this.sendPacket(packet, true, true, flush);
		}

		return result;
	}

	public bool sendPacket_GetBossDifficulty(PacketGetBossDifficulty packet, bool flush = true) {
		if (this.connectionState is NetworkConnection.ConnectionState.connected) {
			return this.sendPacket(packet, true, true, flush);
		}

		return true;
	}

	public bool sendPacket_BossPassed(PacketBossPassed packet, bool flush = true) {
		if (this.connectionState is NetworkConnection.ConnectionState.connected) {
			return this.sendPacket(packet, true, true, flush);
		}

		return true;
	}

	public bool sendPacket_SaveDataItems(PacketSaveDataItems packet, bool flush = true) {
		bool result;
		if (this.connectionState != NetworkConnection.ConnectionState.connected) {
			result = false;
		} else {
			result = this.sendPacket(packet, true, true, flush);
		}

		return result;
	}

	public bool SendPacket_SharedData(PacketSharedData packet, bool flush = true) {
		// Unlike the other senders, this one sends whatever the connection state, after setting
		// remcounter to 1.
		packet.remcounter = 1;

        return this.sendPacket(packet, true, true, flush);
    }

	protected override bool isNetworkingEnabled() {
		return NetworkSettings.enabled;
	}

	/// <summary>
	/// Returns the socket's connecting progress, or -1 when networking is off, no connection is in
	/// progress, or there is no socket. Update compares the result with 1 and 3.
	/// </summary>
	public int connectingToServerProgress() {
		if (NetworkSettings.enabled && PacketHandler.instance.isConnecting() && this.connection != null && this.connection.socket != null) {
			return this.connection.socket.connectingProgress;
		}

		return -1;
	}

	public override void registerOk(PacketLoginClient packet) {
		base.registerOk(packet);
		this.showTooltip(gette("beil,a2ziq2b,9}zllx}q,ben`kysxW"));
	}

	public override void loginFailed_wrongPass(PacketLoginClient packet) {
		base.loginFailed_wrongPass(packet);
		Trace.Log(gette("beil,a2ziq2b,;Xbu|s,p9d~doct5yt},`_X,_em+<,broz8&setWpsd ,{{o"), 5);
	}

	public override void loginOk(PacketLoginClient packet) {
		base.loginOk(packet);
	}

	public override void _applyClientConfig(ClientConfig cc) {
		// Every config goes through both the translation and the int-value appliers. Each applier
		// only logs when decrypted is null.
		this.events.applyClientConfig_Translations(cc);
		this.events.applyClientConfig_IntValues(cc);
	}

	public override void serverInMaintenanceMode(PacketLoginClient packet) {
		base.serverInMaintenanceMode(packet);
	}

	/// <summary>
	/// Disconnects, then shows a three-line tooltip naming both network versions and the ping
	/// ticks. SetAsLastSibling draws it above the other menu-canvas children.
	/// </summary>
	private void handlePingFinished_closeConnection(long ticks) {
		Trace.Log("PING FINISHED: " + ticks, 6);
		this.disconnect(true);
		List<Tooltip.TooltipLine> list = new List<Tooltip.TooltipLine>();
		list.Add(new Tooltip.TooltipLine("Application outdated!) Please install the latest update for" +
				   " " + Application.productName, 0, -1));

		list.Add(new Tooltip.TooltipLine("You're on network version " + 25 + ", but we need version" +
				   " " + this.serverNetworkVersion+" (Ping to date server " + ticks + " Ticks.)", 0, -1));
		list.Add(new Tooltip.TooltipLine("http://www.studio.example", 0, 3));
		Tooltip gameObject = Tooltip.createTooltip(list, null);
		GameObject menuCanvas = MenuCanvasUtils.findMenuCanvas(true);
		gameObject.transform.SetParent(menuCanvas.transform, false);
		gameObject.transform.SetAsLastSibling();
	}

	protected override void ApplyAllClientConfigs() {
		Trace.Log("ApplyAllClientConfigs called, so this device is ready to receive region DB:", 4);
		// Any exception while applying configs is logged at level 1 and swallowed, so configs
		// after the failing one are skipped.
		try {
			Prirarix.Database.GeneralConfigs generalConfigs = Prirarix.Database.GeneralConfigs.getInstance();

			foreach (ClientConfig cc in generalConfigs.configsList) {
				this._applyClientConfig(cc);
			}
		} catch (Exception ex) {
			Trace.Log("Zendeza client exception ApplyAllClientConfigs(GeneralConfigs) " + ex, 1);
		}
	}

	public void handlePacketAfter_clientconfig(Packet packet) {
	}

	public void HandlePacketAfter_SharedData(Packet pa) {
	}

	private void HandlePacketAfter_InfoValue(Packet pa) {
        base.HandlePacket_InfoValue(pa);

        // The ProtoDev_Info label shows the country code only when a splash exists, and it stays
        // for the default 30 seconds.
        if (this.splash != null) {
            ProtoDev_Info.instance.showProtoDev_Info(MobileAds.countryCode());
        }
    }

    public bool HandlePacketThreaded_SharedData(Packet pa) {
        // The cast throws InvalidCastException if a packet of another type gets here. The packet
        // is only stored, and parsing happens later in handleMessages.
        this.lastPacketSharedData = (((PacketSharedData)pa));
        return true;
    }

	private void AddGhostsFromSharedDataToDatabase(PacketSharedData packet) {
		List<ClientConfig> list = new List<ClientConfig>();

		if (packet.ty_modifiedConfigs != null) {
			// Each entry in bytesData is decompressed and deserialized into its own ClientConfig.
			// Entries with a null decrypted field are logged but still added to the list.
			for (int i = 0; i < packet.ty_modifiedConfigs.bytesData.Length; i++) {
				ClientConfig clientConfig = new ClientConfig();
				clientConfig.deserialize(clientConfig.decompress(packet.ty_modifiedConfigs.bytesData[i]));

				if (clientConfig.decrypted == null) {
					Trace.Log("ClientConfig decrypted = null on serverside (" + i + ") " + clientConfig.ToString(), 7, true);
				} else {
					Trace.Log("GetGhostDatasByLocationRaceIdList: " + clientConfig.tag + ":" + clientConfig.text + ":" + clientConfig.ToString(), MiscUtils.RND.Next(10, 40));
				}

				list.Add(clientConfig);
			}
		} else {
			Trace.Log("ty_modifiedConfigs == null", 0);
		}

		List<ReadGhostData.GhostData> list2 = new List<ReadGhostData.GhostData>();
		// Starts at 10, passed by reference as the limit on error messages to print.
		int num = 10;
		GhostDataPackMetaData_V2 ghostDataPackMetaData_V;
		PacketHandler.ParseGhostsFromSharedDataPacket(packet, list2, ref num, out ghostDataPackMetaData_V);
		// Ghosts are written to the database only when an account is loaded, but
		// downloadGhostDataFromServer_Success below is called in both cases.
		if (AccountData.currentAccount != null) {
			DbServiceClient.instance.WriteGhostDataListToDatabase(list2, true);
		} else {
			Trace.TraceError("Ghost data in GDList_hk, but AccountData is NULL");
		}

		WriteGhostData.downloadGhostDataFromServer_Success(list2);
	}

	public LateInitBool IsUserFromCountry(string countryCode) {
        // The first slot with a non-null country code decides the answer, compared
        // case-sensitively. If no slot has one, the result is DonKnowYet.
        foreach (SavedSlotInfo savedSlotInfo in this.loginServerSlotInfos) {
            if (savedSlotInfo.countryCode != null) {
                return (!savedSlotInfo.countryCode.Equals(countryCode)) ? LateInitBool.False : LateInitBool.True;
            }
        }
        return LateInitBool.DonKnowYet;
    }

	public LateInitBool IsUserFromChina() {
		return this.IsUserFromCountry("CN");
	}

	public override bool HandlePacket_threaded(ThreadedConnection con, Packet packet) {
		return base.HandlePacket_threaded(con, packet);
	}

	public static void ParseGhostsFromSharedDataPacket(PacketSharedData packet, List<ReadGhostData.GhostData> okGhosts, ref int maxErrorsToPrint, out GhostDataPackMetaData_V2 packMetaData) {
		// The code shown only sets packMetaData to null, leaving okGhosts and maxErrorsToPrint
		// unchanged, so callers get an empty list and null metadata.
		packMetaData = null;
	}

    public override void ClientConfigsApplied() {
        if (splash == null) {
            return;
        }

        // Needs AccountData.currentAccount to be set whenever a splash exists. A perfLevel of 1003
        // or more clears the low-spec flag, and nothing here sets that flag back.
        if (AccountData.currentAccount.perfLevel >= 1003) {
            PerfAdapt.instance.low_spec_device = false;
        }
    }

	public void DownloadGhostDatasNow(List<Network.LocationIdRaceId> raceIdsToCheck = null) {
	}
}
