/*
 * Numbers each kind of network packet, from None at 0 up to MAX at 33. The kinds cover the version
 * and login exchange, ping and pong, server and client info sync, timeouts, admin commands and
 * logs, and clan management. They also cover save data and its variants, boss results and
 * difficulty, client configs, large packets, promo codes, highscores, id resolving, GDPR requests
 * and shared data.
 */
using System;
using Il2CppDummyDll;

namespace Network
{
	[Token(Token = "0x20003ED")]
	public enum PacketID : short
	{
		[Token(Token = "0x400244C")]
		None,
		[Token(Token = "0x400244D")]
		Ping,
		[Token(Token = "0x400244E")]
		Pong,
		[Token(Token = "0x400244F")]
		Version,
		[Token(Token = "0x4002450")]
		LoginClient,
		[Token(Token = "0x4002451")]
		LoginServer,
		[Token(Token = "0x4002452")]
		SyncServerInfo,
		[Token(Token = "0x4002453")]
		SyncClientInfo,
		[Token(Token = "0x4002454")]
		SyncClientInfos,
		[Token(Token = "0x4002455")]
		InfoValue,
		[Token(Token = "0x4002456")]
		TimeoutClients,
		[Token(Token = "0x4002457")]
		AdminCommand,
		[Token(Token = "0x4002458")]
		SettingIntList,
		[Token(Token = "0x4002459")]
		PingAdmin,
		[Token(Token = "0x400245A")]
		GetLogs,
		[Token(Token = "0x400245B")]
		SomeLogin,
		[Token(Token = "0x400245C")]
		ManageClan,
		[Token(Token = "0x400245D")]
		ClanList,
		[Token(Token = "0x400245E")]
		SaveData,
		[Token(Token = "0x400245F")]
		SaveChange,
		[Token(Token = "0x4002460")]
		BossPassed,
		[Token(Token = "0x4002461")]
		GetBossDifficulty,
		[Token(Token = "0x4002462")]
		GetBossDifficultyReply,
		[Token(Token = "0x4002463")]
		SaveDataItems,
		[Token(Token = "0x4002464")]
		ClientConfigs,
		[Token(Token = "0x4002465")]
		Large,
		[Token(Token = "0x4002466")]
		ClaimPromoCode,
		[Token(Token = "0x4002467")]
		SaveDataCsrun,
		[Token(Token = "0x4002468")]
		GetHighscores,
		[Token(Token = "0x4002469")]
		ResolveSomeId,
		[Token(Token = "0x400246A")]
		GDPRRequest,
		[Token(Token = "0x400246B")]
		SaveDataFenvaza,
		[Token(Token = "0x400246C")]
		SharedData,
		[Token(Token = "0x400246D")]
		MAX
	}
}
