/*
 * Bridges a background connection thread and Unity's main loop for a game client: the connection
 * thread calls addMessage and addPacket, which append to shared back-buffer lists under locks, and
 * each frame _update drains messages, then packets, then ticks the id-resolve cooldown. The lists
 * are rotated rather than copied, so handlers run on the main thread while the connection thread
 * keeps appending. Incoming packets are counted per id in packetInfos, which _start must allocate
 * first. While a social login handler is set, packets skip the queue and go to
 * HandlePacket_threaded, which reassembles large, possibly gzip-compressed, packets and feeds the
 * rebuilt packet back through addPacket. The class also holds session and login state,
 * extrapolates server time, forwards client configs to subclass hooks, builds outgoing request
 * packets and packs two-letter country codes into ints.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;

using System.IO.Compression;
using static System.BitConverter;
using static Prirarix.Database.Statics;
using DataUtils;
using Prirarix.Database;
using System.Text;
using Prirarix.Graphics;
using Prirarix.Base;

namespace Network
{
    public abstract partial class NetworkPacketHandler : MonoBehaviour
    {
        public const long VALID_USERID = 10;

        //singleton
        public static NetworkPacketHandler _instance;

        //user data
        [NonSerialized] public string userPassword = null;
        [NonSerialized] public string userNick = null;
        [NonSerialized] public long facebookId = 0;
        [NonSerialized] public long googleId = 0;

        //networking
        [NonSerialized] protected ByteData m_bdRead = null;
        /// <summary>
        /// m_bdWrite doubles as init's guard: while it is null, all four scratch buffers are
        /// allocated together, so a second init call keeps the existing ones.
        /// </summary>
        [NonSerialized] protected ByteData m_bdWrite = null;

        [NonSerialized] protected ByteArray m_dataWrite = null; //unused

        /// <summary>
        /// Pending pings keyed by their ticks value; sendPing refuses to add a second entry with
        /// the same ticks unless its checkTicks argument is false.
        /// </summary>
        [NonSerialized] protected List<PingWait> listPingWaits = new List<PingWait>();

        /// <summary>
        /// listMessages1 is the back buffer that addMessage appends to under messagesLock;
        /// checkMessages rotates the three references so the main thread reads listMessages while
        /// the next empty list waits in listMessages2.
        /// </summary>
        [NonSerialized] protected List<Message> listMessages = new List<Message>();
        [NonSerialized] protected List<Message> listMessages1 = new List<Message>();
        [NonSerialized] protected List<Message> listMessages2 = new List<Message>();
        private readonly object messagesLock = new object();

        /// <summary>
        /// Same rotation for packets: addPacket appends to unhandledPackets1 while holding the lock
        /// on unhandledPackets, and checkPackets and SwapHandlePacketsList rotate the three lists
        /// on the main thread.
        /// </summary>
        [NonSerialized] protected List<Packet> unhandledPackets = new List<Packet>();
        [NonSerialized] protected List<Packet> unhandledPackets1 = new List<Packet>();
        [NonSerialized] protected List<Packet> unhandledPackets2 = new List<Packet>();

        /// <summary>
        /// Seconds added on top of serverTime_ticksServer when getTicksServer extrapolates the
        /// current server time.
        /// </summary>
        [NonSerialized] public float serverTime_accumulator = 0;
        [NonSerialized] public long serverTime_ticksServer = 0;
        /// <summary>
        /// Tick origin subtracted in GetServerTimeInIntFormatMinusEpoch to give whole seconds since
        /// that point.
        /// </summary>
        [NonSerialized] public long serverTime_epochTicks = 0;

        [NonSerialized] public short server_version = 0;
        [NonSerialized] public short server_versionLast = -1;

        [NonSerialized] public long sessionToken = 0;
        [NonSerialized] public InternetAccessFlags internetAccessFlags = 0;
        /// <summary>
        /// One of the three conditions of canSendPackets, together with userId &gt; 0 and
        /// saveReceived; _reset sets it back to false.
        /// </summary>
        [NonSerialized] public bool encrypted = false;

        [NonSerialized] public long userId = 0;         //0 before login, > 0: logged in ok
        /// <summary>
        /// Both isLoggedIn and canSendPackets require this to be true in addition to a positive
        /// userId.
        /// </summary>
        [NonSerialized] public bool saveReceived = false;

        [NonSerialized] public long ticksStartedConnecting = 0;
        [NonSerialized] public long ticksSaveDataReceived = 0;

        [NonSerialized] public bool registeredNow = false;
        [NonSerialized] public bool configLoadedNow = false;
        [NonSerialized] public string isoCountryCode = "--";     //this client IP country code
        [NonSerialized] public string firstSeenIsoCountryCode = null; //check what country the player has played from. only that country is legal for ingame payments

        [NonSerialized] public StringToLongPacker stringPacker = new StringToLongPacker();

        /// <summary>
        /// Scratch buffers for handlePacket_Large; they are reset and refilled on every call, so
        /// their contents only hold for one reassembly step.
        /// </summary>
        [NonSerialized] protected ByteArray m_largePacketData = null;
        [NonSerialized] protected ByteData m_bdThreadedWrite = null;

        [NonSerialized] public CustomTimeoutList customTimeoutList = null;

        /// <summary>
        /// Indexed by packet id and allocated in _start with PacketIds.Max entries; addPacket and
        /// packetSent index it without a null check, so _start has to run before any traffic, while
        /// handlePackets tolerates null.
        /// </summary>
        [NonSerialized] public PacketInfo[] packetInfos = null;

        [NonSerialized] public GatewayList gatewayList;

        //client configs
        [NonSerialized] public bool clientConfigsRequested = false;
        [NonSerialized] public bool clientConfigsReceived = false;
        /// <summary>
        /// Set by updateClientConfigs after every config packet, whatever its type; cleared by
        /// _reset.
        /// </summary>
        [NonSerialized] public bool needToApplyClientConfigs = false;
        [NonSerialized] public int clientConfigsWaitingForData = 0;
        /// <summary>
        /// Takes the result of the claim packet's send; while true, canTryToClaimPromoCode blocks
        /// further claims.
        /// </summary>
        [NonSerialized] public bool _waitingForClaimPromoCode = false;

        [NonSerialized] public PacketSomeLogin currentSomeLogin = null;
        /// <summary>
        /// Set by sendSomeLogin; while non-null, addPacket routes packets to HandlePacket_threaded
        /// instead of the queue, checkPackets leaves queued packets unhandled, and sendSomeLogin
        /// refuses to start another login.
        /// </summary>
        [NonSerialized] public DHandleSomeLogin currentSomeLoginHandler = null;

        [NonSerialized] public AsyncPuzzleSolver puzzleSolver = null;

        [NonSerialized] public GeneralPacketHandlerEvents generalEvents = null;

        //connect someid
        [NonSerialized] public PacketResolveSomeId waitSomeIdResolve = null;
        /// <summary>
        /// Counted down by Time.deltaTime in checkSomeIdResolve; resolveSomeIds refuses to send
        /// while it is above zero.
        /// </summary>
        [NonSerialized] public float someIdResolveCooldown = 0;
        [NonSerialized] public float countSomeIdResolveRateLimits = 0;

        [NonSerialized] public bool wantToGetFriendHighscores = false;

        /// <summary>
        /// These id lookup tables and the friend list are emptied by _reset.
        /// </summary>
        [NonSerialized] public Dictionary<string, long> dictFacebookIdToDatabaseId = new Dictionary<string, long>();
        [NonSerialized] public Dictionary<long, string> dictDatabaseIdToFacebookId = new Dictionary<long, string>();
        [NonSerialized] public List<SomeFriend> listFacebookFriends = new List<SomeFriend>();
        [NonSerialized] public Dictionary<string, SomeFriend> dictSomeIdToFacebookFriend = new Dictionary<string, SomeFriend>();


        [NonSerialized] public int pingTotalMillis = 0;
        [NonSerialized] public int pingTotalCount = 0;

        [NonSerialized] public int queuedBytesOnServer = 0;
        [NonSerialized] public string lastConnectedServerIp;

        public class SomeFriend
        {
            public string someAccountId;
            public string name;
            public string imageUrl;

            public Texture2D icon;

            override public string ToString()
            {
                return "i: " + icon + ", name: " + name;
            }

            /// <summary>
            /// Cached icon path under Unity's persistent data folder, one file per someAccountId,
            /// so two friends with the same account id share one file.
            /// </summary>
            public string getIconSavePath()
            {
                return Application.persistentDataPath + "/Cache/FriendImage_" + someAccountId + ".png";
            }
        };

        public enum MessageType
        {
            None = 0,
            Encrypted = 1,
            Disconnected = 2,
            VersionOk = 3,
            Ping = 4,
            ConnectOkStartHandshake = 5,
            WaitingForMoreData = 6,
            UpdateRequired = 7,
            UdpReply = 8, TcpReply = 9,
            Max = 10
        };

        public struct Message
        {
            public NetworkPacketHandler.MessageType myType;
            public long data;

            public Message(NetworkPacketHandler.MessageType myType, long data)
            {
                this.myType = myType;
                this.data = data;
            }
            public Message(NetworkPacketHandler.MessageType myType)
            {
                this.myType = myType;
                this.data = 0;
            }
        };
        public delegate void DHandlePacket(Packet packet);
        public delegate void DPingFinished(long ticks);
        public delegate void DHandleSomeLogin(PacketSomeLogin packet);

        /// <summary>
        /// Per-packet-id traffic counters and hooks; bytesReceived adds three bytes per packet on
        /// top of m_length, while bytesSent adds the len given to packetSent unchanged.
        /// </summary>
        public struct PacketInfo
        {
            public bool disableReceive;
            public int countSent;
            public int bytesSent;
            public int countReceived;
            public int bytesReceived;

            public DHandlePacket handlerBefore;
            public DHandlePacket handlerAfter;
        };

        protected class PingWait
        {
            public long ticks;
            public DPingFinished finished;
        };

        protected abstract void handleMessages(List<Message> handleList);
        protected abstract bool isNetworkingEnabled();
        public abstract short networkVersion();

        public abstract void reset();
        public abstract long getMainAccountId();
        public abstract string getMainAccountPass();
        public abstract long getProjectUniqueId();
        public abstract void _applyClientConfig(ClientConfig cc);
        public abstract string clientConfigTypeToString(short ct);
        public abstract void registerOk(PacketLoginClient packet);
        public abstract void loginFailed_wrongPass(PacketLoginClient packet);
        public abstract void loginOk(PacketLoginClient packet);
        public abstract void serverInMaintenanceMode(PacketLoginClient packet);
        public virtual void ClientConfigsApplied()
        {
            //dont care abstract
        }

        /// <summary>
        /// Buffers are sized 1024 bytes below the connection's read and write maxima; m_dataWrite
        /// wraps m_bdWrite's own array starting three bytes in, the size of a short plus a byte.
        /// </summary>
        protected void init()
        {
            Application.targetFrameRate = 60;

            if(m_bdWrite == null)
            {
                m_bdRead = new ByteData(new byte[ThreadedConnection.MAX_READ_BYTEARRAY - 1024]);
                m_bdWrite = new ByteData(new byte[ThreadedConnection.MAX_WRITE_BYTEARRAY - 1024]);

                m_bdThreadedWrite = new ByteData(new byte[ThreadedConnection.MAX_WRITE_BYTEARRAY - 1024]);

                m_largePacketData = new ByteArray(new byte[ThreadedConnection.MAX_WRITE_BYTEARRAY - 1024]);
                
                m_dataWrite = new ByteArray(m_bdWrite.m_bytes, sizeof(short) + sizeof(byte));
            }
        }
        /// <summary>
        /// Calling this again replaces packetInfos with a fresh array, dropping all counters and
        /// every registered handlerAfter.
        /// </summary>
        protected void _start()
        {
            init();
            packetInfos = new PacketInfo[PacketIds.Max];

        }

        public void applicationResumed()
        {
        }

        /// <summary>
        /// CoGetGateway keeps the running coroutine, so repeated calls while it is set do not start
        /// a second gateway check.
        /// </summary>
        public void startCheckingLoadBalancer()
        {
            if(CoGetGateway == null) CoGetGateway = StartCoroutine(CoGatewayServer() );
        }
        public void startConnecting()
        {
            ThreadedConnection.instance.startConnecting();
        }


        /// <summary>
        /// Stops the gateway and timeout coroutines before asking the connection to disconnect;
        /// coroutines started by startCheckingNetwork keep no handle and are not stopped here.
        /// </summary>
        public virtual void disconnect()
        {
            if (CoGetGateway != null) StopCoroutine(CoGetGateway);
            if (CoCheckTimeout != null) StopCoroutine(CoCheckTimeout);
            ThreadedConnection.instance.startDisconnect();
        }

        public ByteData getByteDataRead()
        {
            return m_bdRead;
        }
        public ByteData getByteDataWrite()
        {
            return m_bdWrite;
        }


        /// <summary>
        /// Safe to call from the connection thread: it only appends under messagesLock, and the
        /// message is handled on the main thread in the next checkMessages.
        /// </summary>
        public void addMessage(MessageType mt, long val)
        {
            lock (messagesLock)
            {
                listMessages1.Add(new Message(mt, val));
            }
        }

        /// <summary>
        /// Counts only ids from 1 to packetInfos.Length - 1, so id 0 is passed on but never
        /// counted. The packet then goes to the queue, or straight to HandlePacket_threaded on the
        /// calling thread while a social login handler is set.
        /// </summary>
        public void addPacket(ThreadedConnection con, Packet p)
        {
            if (p.m_id > 0 && p.m_id < packetInfos.Length)
            {
                packetInfos[p.m_id].countReceived += 1;
                packetInfos[p.m_id].bytesReceived += p.m_length + 3;
            }

            PacketHandlerMain.HandlePacketCounters(p.m_id, p.m_length);

            if (currentSomeLoginHandler == null)
            {
                lock (unhandledPackets)
                {
                    unhandledPackets1.Add(p);
                }
            }
            else
            {
                HandlePacket_threaded(con, p);
            }
        }
        
        /// <summary>
        /// Trace with back list A holding two messages and B empty: under the lock listMessages
        /// becomes A, listMessages1 becomes B and listMessages2 points at A; A is handled and
        /// cleared outside the lock, then becomes the back buffer on the next swap. Handling
        /// outside the lock lets the connection thread keep appending.
        /// </summary>
        private void checkMessages()
        {
            lock (messagesLock)
            {
                if (listMessages1.Count > 0)
                {
                    Interlocked.Exchange(ref listMessages, listMessages1);
                    listMessages1 = listMessages2;
                    listMessages2 = listMessages;
                }
            }

            if (listMessages.Count > 0)
            {
                _handleMessages(listMessages);
                listMessages.Clear();
            }
        }
        /// <summary>
        /// Messages are consumed in arrival order and the list is emptied afterwards; kinds not
        /// named in the switch pass without effect.
        /// </summary>
        void _handleMessages(List<Message> handleList)
        {
            int len = handleList.Count;
            for(int i = 0; i != len; ++i)
            {
                Message m = handleList[i];
                switch(m.myType)
                {
                    case MessageType.Encrypted:
                            break;
                    case MessageType.WaitingForMoreData:
                        break;

                    case MessageType.UpdateRequired:
                        break;
                }
            }

            handleList.Clear();
        }

        public string packetIdToName(short id)
        {
            return PacketHandlerMain.PacketNames(id);
        }

        /// <summary>
        /// The first Count check reads unhandledPackets1 without a lock as a cheap test; the
        /// rotation itself happens under both list locks. Queued packets stay put while a social
        /// login handler is set and are handled on a later frame once it is cleared.
        /// </summary>
        void checkPackets()
        {
            if (unhandledPackets1.Count > 0)
            {
                lock (unhandledPackets1)
                {
                    //swap
                    lock (unhandledPackets)
                    {
                        Interlocked.Exchange(ref unhandledPackets, unhandledPackets1);
                    }
                    unhandledPackets1 = unhandledPackets2;
                    unhandledPackets2 = unhandledPackets;
                }
            }

            if (unhandledPackets.Count > 0)
            {
                if (currentSomeLoginHandler == null)
                {
                    // The list handed out here is handled without any lock held, then cleared
                    // under unhandledPackets1's lock and parked as unhandledPackets2 for reuse.
                    List<Packet> handleList = SwapHandlePacketsList();
                    handlePackets(handleList);

                    lock (unhandledPackets1)
                    {
                        handleList.Clear();
                        unhandledPackets2 = handleList;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the current unhandledPackets for handling, moves the back list into its place
        /// and makes unhandledPackets2 the new back list, all under the same two locks that
        /// checkPackets takes.
        /// </summary>
        private List<Packet> SwapHandlePacketsList()
        {
            List<Packet> res = null;

            lock (unhandledPackets1)
            {
                //swap
                lock (unhandledPackets)
                {
                    res = unhandledPackets;
                    Interlocked.Exchange(ref unhandledPackets, unhandledPackets1);
                }
                unhandledPackets1 = unhandledPackets2;
            }
            return res;
        }

        private void handlePackets(List<Packet> handleList)
        {
            int len = handleList.Count;

            if (len > 0)
            {
                for (int i = 0; i != len; ++i)
                {
                    Packet packet = handleList[i];
                    // Read once per packet into a local so that a concurrent _start replacing the
                    // array cannot change it between the bounds check and the two indexings below.
                    PacketInfo[] packetInfos = this.packetInfos;

                    //can be null when calling from Unity editor without launching from Launcher scene
                    if (packetInfos != null)
                    {
                        if (packet.m_id < 0 || packet.m_id >= packetInfos.Length)
                        {
                            Debug.LogWarning("Packet with id: " + packet.m_id + " is out of bounds!");
                            continue;
                        }

                        // disableReceive only skips normal dispatch; handlerAfter still runs for
                        // that packet, so a hook can observe packets whose handling is turned off.
                        bool disableReceive = packetInfos[packet.m_id].disableReceive;

                        if (!disableReceive)
                            handlePacket(packet);

                        DHandlePacket handlerAfter = packetInfos[packet.m_id].handlerAfter;
                        if (handlerAfter != null)
                            handlerAfter(packet);
                    }
                    
                }

                handleList.Clear();
            }
        }

        /// <summary>
        /// Runs on the thread that called addPacket. Only the Large id is handled here and returns
        /// true; any other id returns false with no further action. Subclasses may override this to
        /// handle more ids.
        /// </summary>
        public virtual bool HandlePacket_threaded(ThreadedConnection con, Packet packet)
        {
            short id = packet.m_id;

            switch(id)
            {
                case PacketIds.Large:
                    handlePacket_Large(con, packet.m_length, 0, packet.m_data);
                        break;
                default:
                    return false;
            }
            
            return true;
        }

        /// <summary>
        /// Bounds are checked against PacketHandlerMain.MAX_PACKETS rather than packetInfos;
        /// dispatch itself is done by PacketHandlerMain.ProcessFinal.
        /// </summary>
        private bool handlePacket(Packet packet)
        {
            int id = packet.m_id;

            if(id < 0 || id >= PacketHandlerMain.MAX_PACKETS)
            {
                Debug.LogWarning("Packet with id: " + id + " is out of bounds!");
                return false;
            }

            PacketHandlerMain.ProcessFinal(this, packet);

            return true;
        }
        /// <summary>
        /// Uses the same id range as addPacket, so id 0 and ids beyond the array are not counted.
        /// </summary>
        public void packetSent(short id, int len)
        {
            if(id > 0 && id < packetInfos.Length)
            {
                packetInfos[id].countSent += 1;
                packetInfos[id].bytesSent += len;
            }
        }
        /// <summary>
        /// The three packet lists are cleared under the same lock addPacket takes, so no packet can
        /// be appended halfway through the clear.
        /// </summary>
        protected void _reset()
        {
            lock (unhandledPackets)
            {
                unhandledPackets.Clear();
                unhandledPackets1.Clear();
                unhandledPackets2.Clear();
            }

            sessionToken = 0;
            userId = 0;
            ticksStartedConnecting = 0;
            ticksSaveDataReceived = 0;
            registeredNow = false;
            configLoadedNow = false;

            puzzleSolver = null;
            generalEvents = null;

            internetAccessFlags = InternetAccessFlags.NONE;

            dictFacebookIdToDatabaseId.Clear();
            dictDatabaseIdToFacebookId.Clear();
            dictSomeIdToFacebookFriend.Clear();

            listFacebookFriends.Clear();

            server_version = 0;

            encrypted = false;
            clientConfigsReceived = false;
            clientConfigsRequested = false;
            needToApplyClientConfigs = false;
        }

        /// <summary>
        /// Messages are drained before packets each frame, and the id-resolve cooldown is ticked
        /// last.
        /// </summary>
        protected void _update()
        {
            checkMessages();
            checkPackets();

            checkSomeIdResolve();
        }


        /// <summary>
        /// An id not listed in the switch logs an error and returns null. A built packet is
        /// deserialized starting after its header length and is discarded with null when its
        /// recorded length differs from getExpectedDataLength.
        /// </summary>
        public Packet buildPacket(byte[] buff, int len, short packetID, int offset = 0)
        {
            Packet packet = null;
            switch (packetID)
            {
                default:
                    Debug.LogError("BUGALERTBUGALERT, invalid packet id");
                    break;
            }

            if (packet == null)
            {
                return null;
            }

            packet.deSerialize(new ByteArray(buff, packet.getHeaderLength()));
            if (packet.m_length != packet.getExpectedDataLength())
            {
                Debug.LogWarning("Issue! packetId: " + packetID + ", expectedDataLen: " + packet.getExpectedDataLength() + ", actual length: " + packet.m_length);
                return null;
            }

            return packet;
        }

        public bool isLoggedIn()
        {
            return userId > 0 && saveReceived;
        }

        public bool canSendPackets()
        {
            return encrypted && userId > 0 && saveReceived;
        }

        /// <summary>
        /// When sending is not allowed it logs an error and still returns true without sending;
        /// otherwise it returns the result of send.
        /// </summary>
        protected bool sendPingThreaded(long ticks, long ticksServer = 0)
        {
            if (!canSendPackets())
            {
                Debug.LogError("Error: canSendPackets() is false");
                return true;
            }
            PacketPing p = new PacketPing();
            p.ticks = ticks;
            p.ticksServer = ticksServer;
            return p.send();
        }

        /// <summary>
        /// The wait is registered before sending and stays registered even if the send fails; with
        /// checkTicks, a ticks value already waiting returns false and nothing is sent.
        /// </summary>
        public bool sendPing(long ticks, DPingFinished del, bool checkTicks = true)
        {
            if(checkTicks)
            {
                var found = listPingWaits.Find(pingWait => pingWait.ticks == ticks);
                if(found != null)
                {
                    return false;
                }
            }

            PingWait pw = new PingWait();
            pw.ticks = ticks;
            pw.finished = del;
            listPingWaits.Add(pw);

            return sendPingThreaded(ticks);
        }

        /// <summary>
        /// Reassembles a large packet on the connection thread. The chunk is copied into
        /// m_bdThreadedWrite and PacketHelpers.receive reads more from the connection, where a
        /// negative result aborts. While bytes remain, the data is repacked into m_largePacketData
        /// with the remaining count as a short and the method recurses with zero length. The
        /// repacked buffer must fill m_largePacketData exactly or the packet is dropped.
        /// </summary>
        protected void handlePacket_Large(ThreadedConnection con, int dataLen, int dataRemaining, byte[] data)
        {
            if (data == null || dataLen < 0 || dataLen > data.Length || dataLen > m_bdThreadedWrite.m_bytes.Length)
            {
                Debug.LogWarning("Invalid large packet length: " + dataLen);
                return;
            }

            ByteData bd = m_bdThreadedWrite;
            bd.reset();
            bd.writeBytes(data, 0, dataLen);
            int addtlRead = PacketHelpers.receive(bd, true, con);
            if (addtlRead < 0)
            {
                Debug.Log("Failed reading ttal data");
                return;
            }
            dataLen += addtlRead;

            int newDataRemaining = dataRemaining - addtlRead;
            if (dataRemaining - addtlRead > 0)
            {
                ByteArray ba2 = m_largePacketData;
                ba2.reset();

                ba2.write(bd.m_bytes, 1);
                ba2.write((short)dataRemaining);
                ba2.writeBytes(bd.m_bytes, 3 + dataLen);

                if(ba2.m_offset != ba2.m_arr.Length + ba2.m_beginOffset)
                {
                    Debug.LogError("LARGE Buffer under-filled");
                    return;
                }

                handlePacket_Large(con, 0, newDataRemaining, ba2.m_arr);

                return;
            }
                

            // Final layout: bytes 0 and 1 hold the inner packet id, byte 2 the compression type
            // and the payload starts at byte 3; for example dataLen 10 gives a payload of 7 bytes.
            if (dataLen < 3 || dataLen > bd.m_bytes.Length)
            {
                Debug.LogWarning("Invalid large packet length: " + dataLen);
                return;
            }

            byte[] combined = new byte[dataLen - 3];
            Array.Copy(bd.m_bytes, 3, combined, 0, dataLen - 3);
            byte complType = bd.m_bytes[2];

            if (complType == PacketCompressionTypes.Zipped)
            {
                combined = GZipDecompressBytes(combined);
            }

            Packet built = buildPacket(combined, combined.Length, bytesToShort(bd.m_bytes[0], bd.m_bytes[1]));
            if (built == null)
            {
                return;
            }
            // The rebuilt packet goes back through addPacket, so it is counted under its own id
            // and routed like any other packet; an inner Large id would be reassembled again.
            addPacket(con, built);
        }

        /// <summary>
        /// Decompresses the whole buffer in memory; an invalid gzip stream makes GZipStream throw,
        /// and handlePacket_Large does not catch it.
        /// </summary>
        private static byte[] GZipDecompressBytes(byte[] data)
        {
            using (var input = new System.IO.MemoryStream(data))
            using (var gz = new GZipStream(input, CompressionMode.Decompress))
            using (var output = new System.IO.MemoryStream())
            {
                gz.CopyTo(output);
                return output.ToArray();
            }
        }

        protected void handlePacket_Pong(PacketPong packet)
        {
        }

        /// <summary>
        /// Divides by 10,000,000, the number of ticks per second: a difference of 36,000,000,000
        /// ticks gives 3600. Integer division drops partial seconds.
        /// </summary>
        public int GetServerTimeInIntFormatMinusEpoch()
        {
            return (int)((getTicksServer() - serverTime_epochTicks) / (10*1000*1000));
        }

        /// <summary>
        /// Example: serverTime_ticksServer 1,000 and accumulator 0.5 give 1,000 + 5,000,000 =
        /// 5,001,000 ticks.
        /// </summary>
        public long getTicksServer()
        {
            return serverTime_ticksServer + (long)(serverTime_accumulator * TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Positive when ticks lies before serverTime_ticksServer, for example a gap of 20,000,000
        /// ticks gives 2.0 seconds; the accumulator is not included.
        /// </summary>
        public float elapsedSinceServerTicks(long ticks)
        {
            return (serverTime_ticksServer - ticks) / (float)TimeSpan.TicksPerSecond;
        }

        /// <summary>
        /// Each call starts another CoCheckNetwork coroutine and keeps no handle to it.
        /// </summary>
        protected void startCheckingNetwork()
        {
            StartCoroutine(CoCheckNetwork());
        }

        public virtual bool setNewServer()
        {
            return true;
        }

        /// <summary>
        /// Returns true only when a nick is set; no other state is read or changed.
        /// </summary>
        public bool flushData()
        {
            if (userNick != null)
            {
                return true;
            }

            return false;
        }

        public void handlePacket_ClientConfigs(PacketClientConfigs packet)
        {
            updateClientConfigs(packet);
        }

        public bool canTryToClaimPromoCode()
        {
            return clientConfigsReceived && !_waitingForClaimPromoCode && isLoggedIn();
        }

        /// <summary>
        /// The waiting flag takes the send result, so a failed send returns false and leaves claims
        /// allowed.
        /// </summary>
        public bool tryClaimPromoCode(string code)
        {
            if (!canTryToClaimPromoCode()) return false;

            PacketClaimPromoCode pccpc = new PacketClaimPromoCode();
            pccpc.code = code;
            _waitingForClaimPromoCode = pccpc.send();
            return _waitingForClaimPromoCode;
        }

        /// <summary>
        /// Only the Json type is forwarded, under the name "Config"; any other type is skipped, yet
        /// the configs are still marked received and pending application.
        /// </summary>
        void updateClientConfigs(PacketClientConfigs packet)
        {
            clientConfigsReceived = true;
            
            {
                string configName = null;
                string data = null;
                switch(packet.m_type)
                {
                    case ClientConfigType.Json:
                        configName = "Config";
                        data = packet.data;

                        updateClientConfigToDatabase(configName, data, packet.m_version, packet.m_type);
                        break;

                    default: break;
                } 
            }


            needToApplyClientConfigs = true;
        }
        /// <summary>
        /// Wraps the payload with its type id and version and hands it to the subclass through
        /// _applyClientConfig.
        /// </summary>
        void updateClientConfigToDatabase(string configName, string data, short version, short id)
        {
            ClientConfig cc = new ClientConfig(id, data);
            cc._version = version;

            _applyClientConfig(cc);
        }

        /// <summary>
        /// The packet and handler are recorded even if sending fails, and a WaitingForMoreData
        /// message is posted. Both paths return false, so the return value does not tell a started
        /// login from a refused one.
        /// </summary>
        public bool sendSomeLogin(SoMeNetworks network, string idToken, DHandleSomeLogin handler)
        {
            if (currentSomeLoginHandler != null)
            {
                return false;
            }

            PacketSomeLogin psl = new PacketSomeLogin();
            psl.operation = SoMeOperation.Authenticate;
            psl.someNetwork = network;
            psl.idToken = idToken;
            psl.send(false);

            currentSomeLogin = psl;
            currentSomeLoginHandler = handler;

            addMessage(MessageType.WaitingForMoreData, 0);

            return false;
        }

        /// <summary>
        /// Pads with spaces up to column numChars on a 64-character line measured from
        /// countStartLine: sb.Length 70 with countStartLine 0 gives column 6, so numChars 20
        /// appends 14 spaces. Nothing is added when the column is already at or past numChars.
        /// </summary>
        void __alignTo(int numChars, StringBuilder sb, int countStartLine)
        {
            int curCount = (sb.Length - countStartLine) % 64;
            if (curCount < numChars)
            {
                for (int i = 0; i < numChars - curCount; ++i)
                {
                    sb.Append(' ');
                }
            }
        }

        public virtual void ApplyAllClientConfigsNow()
        {

        }

        /// <summary>
        /// Returns early when the gateway lookup has marked itself not found. Each config is locked
        /// as in needToUpdate, so these reads are serialized with any other code that locks the
        /// same ClientConfig.
        /// </summary>
        protected virtual void ApplyAllClientConfigs()
        {
            if(true)
            {
                if(GatewayPacketHandler._notFound)
                {
                    return;
                }
            }
            ClientConfig[] db = DataPackage.defaultConfigs;
            for (int i = 0; i < db.Length; ++i)
            {
                ClientConfig cc = db[i];
                lock (cc)
                {
                    if (cc.isOk())
                    {
                    }
                }
            }
        }

        public void applyClientConfig(ClientConfig cc)
        {
            _applyClientConfig(cc);
        }

        /// <summary>
        /// Returns true as soon as any default config reports _loading, and false when none does or
        /// the array is empty.
        /// </summary>
        public bool needToUpdate()
        {
            ClientConfig[] db = DataPackage.defaultConfigs;
            for (int i = 0; i < db.Length; ++i)
            {
                ClientConfig cc = db[i];
                lock (cc)
                {
                    if (cc._loading)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Example: cooldown 0.1 with deltaTime 0.016 reaches -0.012 after seven frames, at which
        /// point the rate-limit counter is reset to zero.
        /// </summary>
        private void checkSomeIdResolve()
        {
            if (someIdResolveCooldown > 0)
            {
                someIdResolveCooldown -= Time.deltaTime;

                if (someIdResolveCooldown <= 0)
                {
                    countSomeIdResolveRateLimits = 0;
                }
            }
        }

        /// <summary>
        /// Returns silently when packets cannot be sent yet or while the cooldown runs. Only a
        /// successful send replaces waitSomeIdResolve; a failed send leaves the previous one in
        /// place.
        /// </summary>
        public void resolveSomeIds(SoMeNetworks network, List<string> listIds)
        {
            if(!canSendPackets())
            {
                //this is ok.when logging in it may fail
                return;
            }

            if(someIdResolveCooldown > 0)
            {
                Debug.Log("need to wait on id resolve " + someIdResolveCooldown);
                return;
            }

            Debug.Log("Sending resolve ids " + listIds.Count);
            int totalLen;
            var listUtf8 = convertStringsToUtf8Arrays(listIds, out totalLen);
            

            PacketResolveSomeId packet = new PacketResolveSomeId();
            packet.someNetwork = network;
            packet.data = listUtf8;
            packet.totalLen = totalLen;
            bool res = packet.send();

            if(res)
            {
                Debug.LogWarning("Sent RESOLVE_SOME_ID: " + listUtf8.Count);
                waitSomeIdResolve = packet;
            }
            else
            {
                Debug.LogWarning("Actually failed sending RESOLVE_SOME_ID");
            }
        }

        /// <summary>
        /// The limit counts UTF-8 bytes, not characters: 64 two-byte characters make 128 bytes and
        /// get hashed at the default 127. totalLen sums what was added, so a 3-byte id plus a
        /// 200-byte id gives 3 plus the hash length.
        /// </summary>
        List<byte[]> convertStringsToUtf8Arrays(List<string> list, out int totalLen, int maxElemnLen = 127)
        {
            List<byte[]> listRes = new List<byte[]>();
            totalLen = 0;

            foreach(string s in list)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(s);
                if(bytes.Length > maxElemnLen)
                {
                    byte[] hash = DataUtils.DataHelpers.getMD5_UTF8(bytes, 0, bytes.Length);
                    listRes.Add(hash);

                    bytes = hash;
                }
                else
                {
                    listRes.Add(bytes);
                }

                totalLen += bytes.Length;
            }

            return listRes;
        }


        public long getDatabaseIdOfSomeAccout(SoMeNetworks network, string someId)
        {
            return 0;
        }
        /// <summary>
        /// Sends a resolve request for this one id and returns false in every case, so the answer
        /// has to come from the resolve reply.
        /// </summary>
        public bool isSomeAccountResolved(SoMeNetworks network, string someId)
        {
            List<string> ids = new List<string>();
            ids.Add(someId);

            resolveSomeIds(network, ids);

            return false;
        }

        public bool sendGetHighscores(bool friendsOnly, bool allowSomeIdResolve = true)
        {
            PacketGetHighscores pghs = new PacketGetHighscores();
            pghs.friendsOnly = friendsOnly;
            pghs.allowSomeIdProcessing = allowSomeIdResolve;
            return pghs.send();
        }
        /// <summary>
        /// The level field is always sent as 1; only the score comes from the caller.
        /// </summary>
        public bool sendAddHighscore(int score)
        {
            PacketAddHighscore pahs = new PacketAddHighscore();
            pahs.userLevel = 1;
            pahs.score = score;
            return pahs.send();
        }
        public bool sendChangeNick(string newNick)
        {
            PacketChangeNick packet = new PacketChangeNick();
            packet.newNick = newNick;
            return packet.send();
        }

        //returns if the packet got sent
        public bool sendGDPRRequest(PacketGDPR packet)
        {
            return packet.send();
        }

        /// <summary>
        /// Exact, case-sensitive match on upper-case two-letter codes; null or any other value
        /// falls to default and gives false.
        /// </summary>
        public bool IsEuropeanUnionCountry(string country)
        {
            switch (country)
            {
                case "AT": // Austria
                case "BE": // Belgium
                case "BG": // Bulgaria
                case "CY": // Cyprus
                case "CZ": // Czechia
                case "DE": // Germany
                case "DK": // Denmark
                case "EE": // Estonia
                case "ES": // Spain
                case "FI": // Finland
                case "FR": // France
                case "GR": // Greece
                case "HR": // Croatia
                case "HU": // Hungary
                case "IE": // Ireland
                case "IT": // Italy
                case "LT": // Lithuania
                case "LU": // Luxembourg
                case "LV": // Latvia
                case "MT": // Malta
                case "NL": // The Netherlands
                case "PL": // Poland
                case "PT": // Portugal
                case "RO": // Romania
                case "SE": // Sweden
                case "SI": // Slovenia
                case "SK": // Slovakia
                    return true;

                default: return false;
            }
        }

        public void AddInternetAccessFlags(InternetAccessFlags flags)
        {
            // Flags accumulate, so the packet carries every flag added since the last _reset, not
            // just the new ones.
            this.internetAccessFlags |= flags;

            PacketSetInternetAccessFlags p = new PacketSetInternetAccessFlags();
            p.flags = this.internetAccessFlags;
            //try to send it over tcp if there is room
            if (!p.sendUsingTcp_threaded())
            {
                //failed sending over tcp. send over udp
                p.send(false);
            }
        }

        /// <summary>
        /// Reads only the top two bytes as characters: for the letters A and B, packed as
        /// 0x41424142, this gives back "AB".
        /// </summary>
        public static string UnpackIntCountryCode(int packed) {
            return "" + (char)((packed >> 24) & 0xFF) + (char)((packed >> 16) & 0xFF);
        }
        /// <summary>
        /// Needs at least two characters, or indexing throws, and keeps only the low 8 bits of
        /// each. Both letters are stored twice, in the high and the low half. "AQ" and "AN" are
        /// remapped first, so unpacking them returns "XQ" and "XN".
        /// </summary>
        public static int PackCountryCodeToInt(string countryCode)
        {
            if(countryCode == "AQ")
            {
                countryCode = "XQ";
            }
            if (countryCode == "AN")
            {
                countryCode = "XN";
            }
            return 
                ((countryCode[0] & 0xFF) << 24) |
                ((countryCode[1] & 0xFF) << 16) |
                ((countryCode[0] & 0xFF) << 8) |
                ((countryCode[1] & 0xFF));
        }
    }
}
