/*
 * Defines a handler class and the packet types it works with. GeneralPacketHandlerEvents holds a
 * NetworkPacketHandler and a ByteData write buffer. It exposes connection and login steps along
 * with handlePacket_ methods, each of which takes one specific packet class. Every packet class
 * derives from Packet and has two constructors: one passes an id, a length and a ByteData to the
 * base, the other passes just the id. Each packet class also declares write(ByteData).
 */
using Database;
using Data;
using Localizations;
using StaticData;
using Database.Storages;
using Dialogs;
using static Database.PacketClassUserData;
using Database.EventMission;

namespace Network
{
	public class GeneralPacketHandlerEvents
	{
		public NetworkPacketHandler ph;
		private ByteData m_bdWrite;

		public void connected()
		{
		}

		public void handlePacket_Version(PacketVersion packet)
		{
		}

		private void versionCheckOk()
		{
		}

		public void sendTryLogin()
		{
		}

		public void LoginClient_SolverFinished()
		{
		}


		public void handlePacket_LoginClient_RequestPuzzle(PacketLoginClient packet)
		{
		}

		public void handlePacket_SomeLogin(PacketSomeLogin packet)
		{
		}

		public void handlePacket_InfoValue(PacketInfoValue packet)
		{
		}

		public void handlePacket_LoginClient_TryRegister(PacketLoginClient packet)
		{
		}

		/// <summary>
		/// Unlike the other login handlers, this one takes a success flag in addition to the
		/// packet.
		/// </summary>
		public void handlePacket_LoginClient_TryLogin(PacketLoginClient packet, bool success)
		{
		}

		public void handlePacket_LoginClient(PacketLoginClient packet)
		{
		}

		public void handlePacket_ResolveSomeId(PacketResolveSomeId packet)
		{
		}

		/// <summary>
		/// Takes the base Packet type rather than a specific subclass, so any packet can be passed.
		/// </summary>
		public void handlePacketAfter_ResolveSomeIds(Packet packet)
		{
		}

		public void handlePacket_GDPR(PacketGDPR packet)
		{
		}
	}

	public class PacketPing : Packet
	{
		/// <summary>
		/// PacketPong declares the same two long fields, so ping and pong share one field layout.
		/// </summary>
		public long ticks;
		public long ticksServer;

		public PacketPing(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketPing(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}

	public class PacketPong : Packet
	{
		public long ticks;
		public long ticksServer;

		public PacketPong(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketPong(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}

	public class PacketClientConfigs : Packet
	{
		/// <summary>
		/// Held as a signed byte, so the count can reach at most 127.
		/// </summary>
		public sbyte numConfigs;
		public ClientConfig[] configs;

		public PacketClientConfigs(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketClientConfigs(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		/// <summary>
		/// One entry of configs, with dataLen stored beside the _data bytes it describes.
		/// </summary>
		public struct ClientConfig
		{
			public short version;
			public short _id;
			public short configType;
			public int dataLen;
			public byte[] _data;
		}
	}

	public class PacketVersion : Packet
	{
		public short version;
		public long ticksServer;
		public long sessionToken;

		public PacketVersion(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketVersion(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}
	public class PacketLoginClient : Packet
	{
		public sbyte action;
		public long puzzleId;
		public long userId;
		public long googleId;
		public long facebookId;
		/// <summary>
		/// A short length kept next to the pass string, the same pattern as tokenLen and newPassLen
		/// in PacketSomeLogin.
		/// </summary>
		public short passLen;
		public string pass;

		public PacketLoginClient(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketLoginClient(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}

	public class PacketInfoValue : Packet
	{
		public short infoType;
		public long values;

		public PacketInfoValue(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketInfoValue(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}

	public class PacketSomeLogin : Packet
	{
		public sbyte someNetwork;
		public sbyte statusCode;
		/// <summary>
		/// tokenLen sits beside the token byte array, and newPassLen beside newPass.
		/// </summary>
		public short tokenLen;
		public byte[] token;
		public short newPassLen;
		public string newPass;
		public long newAccRowid;

		public PacketSomeLogin(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketSomeLogin(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}

	public class PacketLarge : Packet
	{

		/// <summary>
		/// Both counters are ints stored next to the _data buffer.
		/// </summary>
		public int dataRemaining;
		public int dataLen;
		public byte[] _data;

		public PacketLarge(short id, int len, ByteData data) : base(id, len, data)
		{
		}

		public PacketLarge(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}
	}
}
