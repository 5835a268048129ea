/*
 * Manages a client connection to a game server over TLS as a Unity component. Each frame, Update
 * checks the current ServerConnection and any parallel attempts, times them out and starts new
 * ones. Socket callbacks on other threads move an attempt through Connecting, Handshake and
 * Encrypted. Attempts live in listConnectionAttempts, guarded by locking the list object, and con
 * points at the attempt used for sending and receiving. OnConnectCallback resolves names and tries
 * fallback addresses, OnAuthenticateCallback checks the TLS session and starts a chain of single
 * reads, and OnReceiveCallback feeds bytes into a packet buffer for packetHandler. Static helpers
 * load two embedded certificates once, validate server chains against them, count local IPv4/IPv6
 * addresses and build IPv6 text forms embedding an IPv4 address.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Network
{
	public partial class NetworkClient : MonoBehaviour
	{
		/// <summary>
		/// Milliseconds since ticksLastAlive. A DateTime tick is 100 ns, so dividing the tick
		/// difference by 10000 gives ms, e.g. 25,000,000 ticks → 2500. The cast to int wraps for
		/// gaps over about 24.8 days.
		/// </summary>
		public int timeSinceLastAlive
		{
			get
			{
				return (int)((DateTime.Now.Ticks - this.ticksLastAlive) / 10000L);
			}
		}

		/// <summary>
		/// Runs before Start and before any connection exists, so the locks and lists that Update
		/// and the socket callbacks use are created here; instance ends up pointing at the most
		/// recently awakened component.
		/// </summary>
		private void Awake()
		{
			NetworkClient.instance = this;
			this.conLock = new object();
			this.listConnectionAttemptsLock = new object();
			this.listConnectionAttempts = new List<ServerConnection>();
			this.listThreadedConnectionAttempts = new List<ThreadedConnection>();
			this.conThreaded = null;
		}

		private void Start()
		{
			this.startCheckingNetwork();
		}

		/// <summary>
		/// Both this and stopCheckingNetwork only call StopWatchManager.Collapse; neither changes
		/// checkingNetworkStatus, which is what Update reads.
		/// </summary>
		public void startCheckingNetwork()
		{
			StopWatchManager.Collapse();
		}

		public void stopCheckingNetwork()
		{
			StopWatchManager.Collapse();
		}

		public ThreadedConnection getThreadedCon()
		{
			return this.conThreaded;
		}

		private void Update()
		{
			if (this.checkingNetworkStatus)
			{
				// The early return needs two things: a missing or dead con (null, Stopped,
				// Disconnected, or NotConnected with timeSinceLastConnectTry at 4 or more), and
				// serverSet false. tryConnecting is then evaluated but returns false, so
				// con.Update below is skipped that frame. With serverSet true the checks always
				// run.
				if ((this.con == null || this.con.state == NetworkClient.State.Stopped || this.con.state == NetworkClient.State.Disconnected || (this.con.state == NetworkClient.State.NotConnected && this.timeSinceLastConnectTry >= 4f)) && (!this.serverSet && !this.tryConnecting()))
				{
					return;
				}
				// manualThreading picks which state machine advances: conThreaded, or con and the
				// listed ServerConnection attempts.
				if (this.manualThreading)
				{
					this.checkManualThreadingConnections();
				}
				else
				{
					this.checkConnections();
				}
			}
			// con.Update runs on every frame that con exists, even when checkingNetworkStatus is
			// false.
			if (this.con != null)
			{
				this.con.Update();
			}
		}

		/// <summary>
		/// Returns true only when the data was handed to an established connection. A NotConnected
		/// con is not sent on; a new attempt is added and started instead, and false is returned,
		/// so the caller must resend. Every call resets timeSinceLastConnectTry, failures included,
		/// which holds off Update's 4-second retry.
		/// </summary>
		public bool sendData(byte[] data, int len)
		{
			this.timeSinceLastConnectTry = 0f;
			if (this.con == null)
			{
				return false;
			}
			if (this.con.state != NetworkClient.State.NotConnected)
			{
				// Besides the state, the connected flag must be set; OnAuthenticateCallback clears
				// it when the handshake begins.
				return this.connected && this.con.state != NetworkClient.State.Stopped && this.con.state != NetworkClient.State.Disconnected && this.con.sendData(data, len);
			}
			// Passing null as reuse makes addConnection create a fresh ServerConnection and make
			// it con; in manualThreading it returns false and nothing starts.
			if (this.addConnection(this.hostDNS, this._hostGamePort, null))
			{
				this.connected = false;
				// When dns already differs from IPAddress.Any, the state becomes ResolvingDNS
				// before beginConnecting; with IPAddress.Any the state stays as the constructor
				// left it.
				if (this.con.dns != IPAddress.Any)
				{
					this.con.state = NetworkClient.State.ResolvingDNS;
				}
				this.con.beginConnecting();
				return false;
			}
			return false;
		}

		/// <summary>
		/// Closes every attempt without removing it from the list; con keeps its value unless the
		/// list is empty, in which case it becomes null.
		/// </summary>
		private void closeAllConnectionAttempts(NetworkClient.State nextState)
		{
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				foreach (ServerConnection serverConnection in this.listConnectionAttempts)
				{
					serverConnection.close();
				}
				this.con = ((this.listConnectionAttempts.Count > 0) ? this.con : null);
			}
		}

		/// <summary>
		/// Checks con first, then starts more attempts once more than a second has passed, then
		/// checks each listed attempt, so con may be checked twice in one frame.
		/// </summary>
		private void checkConnections()
		{
			this.checkConnection(this.con);
			if (this.timeSinceLastConnectTry > 1f)
			{
				this.tryConnecting();
			}
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				// ToArray takes a snapshot because checkConnection may remove entries through
				// connectionAttemptRemove. That method locks the same list again on this thread,
				// which works because C# locks are reentrant.
				foreach (ServerConnection serverConnection in this.listConnectionAttempts.ToArray())
				{
					if (serverConnection != null)
					{
						this.checkConnection(serverConnection);
					}
				}
			}
		}

		/// <summary>
		/// Drives conThreaded instead of the ServerConnection attempts and dereferences it without
		/// a null check. A Disconnected connection is replaced by a fresh ThreadedConnection that
		/// keeps the old resolved address. A ResolvingDNS one has its host looked up here,
		/// synchronously on the calling thread.
		/// </summary>
		private void checkManualThreadingConnections()
		{
			// onHold is set by OnConnectCallback before its connect thread starts, and it pauses
			// both this method and checkConnection.
			if (this.onHold)
			{
				return;
			}
			if (this.conThreaded.state == NetworkClient.State.Disconnected)
			{
				ThreadedConnection conThreaded = this.conThreaded;
				// dnsWorking == 1 marks a lookup in progress on the old connection; the loop
				// blocks in 1 ms sleeps until it changes, so the replacement never starts during a
				// lookup.
				while (conThreaded.dnsWorking == 1)
				{
					NotificationCenter.printDebugForced("dnsWorking == 1, waiting with sleep 1ms");
					Thread.Sleep(1);
				}
				// Zeroing the family counts makes checkInternetAddressesAvailable rescan
				// interfaces on its next call, and the per-family try counts start over for the
				// new connection.
				NetworkClient.possiblyInternetIPv6Addresses = 0;
				NetworkClient.possiblyInternetIPv4Addresses = 0;
				this.tried_ipv4 = 0;
				this.tried_ipv6 = 0;
				this.otherGatewayAddressNotTried = true;
				conThreaded.state = NetworkClient.State.NotConnected;
				conThreaded.dnsWorking = 1;
				this.timeUntilPing = 30;
				// Only the address carries over: a resolved dns lets the new connection skip
				// lookup, while IPAddress.Any makes it resolve again.
				IPAddress dns = this.conThreaded.dns;
				this.conThreaded = new ThreadedConnection(this.hostDNS, this._hostGamePort, this);
				this.conThreaded.dns = dns;
				this.conThreaded.dnsWorking = 0;
				this.timeSinceLastConnectTry = 0f;
				this.connected = false;
			}
			if (this.conThreaded.state == NetworkClient.State.ResolvingDNS)
			{
				NotificationCenter.printDebug("Current state ResolvingDNS");
				// IPAddress.Any means nothing is resolved yet; any other address skips lookup and
				// goes straight to NotConnected.
				if (this.conThreaded.dns == IPAddress.Any)
				{
					try
					{
						NotificationCenter.printDebug("Resolving DNS");
						List<ServerConnection> list = this.listConnectionAttempts;
						lock (list)
						{
							// When hostDNS still equals hostDNSUnresolved and an override exists,
							// the override replaces hostDNS before lookup. The swap happens under
							// the list lock because OnConnectCallback does the same swap on
							// another thread.
							if (this.hostDNS == this.hostDNSUnresolved && this.hostDNSUnresolvedOverride != null)
							{
								this.hostDNS = this.hostDNSUnresolvedOverride;
							}
						}
						IPHostEntry hostEntry = Dns.GetHostEntry(this.hostDNS);
						// IPv4 is preferred. The first address is taken, and a later IPv4 address
						// replaces it only while the current pick is IPv6. For [v6A, v4B, v4C] the
						// result is v4B, and v4C does not replace it.
						foreach (IPAddress ipaddress in hostEntry.AddressList)
						{
							if (this.conThreaded.dns == IPAddress.Any)
							{
								this.conThreaded.dns = ipaddress;
							}
							else if (this.conThreaded.dns.AddressFamily == AddressFamily.InterNetworkV6 && ipaddress.AddressFamily == AddressFamily.InterNetwork)
							{
								this.conThreaded.dns = ipaddress;
							}
							NotificationCenter.printDebug("resolved IP: " + ipaddress.ToString());
						}
						// With no lookup result, hostDNS is parsed as a literal address;
						// IPAddress.Parse throws FormatException for a host name, which the catch
						// below handles.
						if (this.conThreaded.dns == IPAddress.Any)
						{
							NotificationCenter.printDebug("using original hostDNS");
							this.conThreaded.dns = IPAddress.Parse(this.hostDNS);
						}
						NotificationCenter.printDebug("using IP: " + this.conThreaded.dns.ToString());
						this.conThreaded.setDNS(this.conThreaded.dns);
						this.timeSinceLastConnectTry = 1f;
						this.conThreaded.dnsWorking = 0;
					}
					catch (Exception ex)
					{
						NotificationCenter.printDebug(ex.ToString());
						NotificationCenter.printDebug("Can't find IP from DNS " + this.hostDNS);
						this.conThreaded.dnsWorking = 0;
						// This method runs only with manualThreading set, so a failed lookup
						// leaves the connection NotConnected rather than Disconnected.
						this.conThreaded.state = ((!this.manualThreading) ? NetworkClient.State.Disconnected : NetworkClient.State.NotConnected);
					}
				}
				else
				{
					NotificationCenter.printDebug("Skipping DNS, it's already an IP");
					this.conThreaded.state = NetworkClient.State.NotConnected;
				}
			}
		}

		/// <summary>
		/// Advances one attempt by elapsed time. NotConnected starts connecting and stamps both
		/// timers. Only Connecting, Handshake and Encrypted are timed, a range that relies on the
		/// order of the State enum. Elapsed ms is the tick difference / 10000, so 120,000,000 ticks
		/// gives 12000 ms.
		/// </summary>
		private void checkConnection(ServerConnection sc)
		{
			if (this.onHold || sc == null)
			{
				return;
			}
			NetworkClient.State state = sc.state;
			if (state == NetworkClient.State.NotConnected)
			{
				sc.beginConnecting();
				sc.lastUpdated = DateTime.Now.Ticks;
				sc.lastKeepalive = DateTime.Now.Ticks;
				return;
			}
			if (state < NetworkClient.State.Connecting || state > NetworkClient.State.Encrypted)
			{
				return;
			}
			double num = (double)(DateTime.Now.Ticks - sc.lastUpdated) / 10000.0;
			// A Connecting attempt older than 10000 ms drops back to NotConnected. It is not
			// closed, and the next call restarts it.
			if (num > 10000.0 && sc.state == NetworkClient.State.Connecting)
			{
				sc.state = NetworkClient.State.NotConnected;
			}
			// Handshake times out 10000 ms after lastUpdated, which OnReceiveCallback refreshes on
			// every read; Encrypted times out 60000 ms after lastKeepalive.
			if (((double)(DateTime.Now.Ticks - sc.lastUpdated) / 10000.0 > 10000.0 && sc.state == NetworkClient.State.Handshake) || ((double)(DateTime.Now.Ticks - sc.lastKeepalive) / 10000.0 > 60000.0 && sc.state == NetworkClient.State.Encrypted))
			{
				// If the timed-out attempt is con, shutdownSocket closes all attempts and clears
				// con. Any other attempt is closed and removed, and con moves to the newest
				// remaining attempt, or null when none remain.
				if (sc == this.con)
				{
					this.shutdownSocket(NetworkClient.State.ResolvingDNS);
					return;
				}
				sc.close();
				this.connectionAttemptRemove(sc);
				this.con = ((this.listConnectionAttempts.Count > 0) ? this.listConnectionAttempts[this.listConnectionAttempts.Count - 1] : null);
			}
		}

		/// <summary>
		/// Adds one attempt only when serverSet is true and no attempt that is not Disconnected
		/// already targets hostDNS with a port of at least _hostGamePort. It returns false in every
		/// case.
		/// </summary>
		private bool tryConnecting()
		{
			if (this.serverSet)
			{
				bool flag = false;
				List<ServerConnection> list = this.listConnectionAttempts;
				lock (list)
				{
					foreach (ServerConnection serverConnection in this.listConnectionAttempts)
					{
						if (serverConnection.original_hostDNS == this.hostDNS && serverConnection.original_port >= this._hostGamePort && serverConnection.state != NetworkClient.State.Disconnected)
						{
							flag = true;
						}
					}
				}
				if (!flag)
				{
					IPAddress ipaddress;
					// An IPv6 literal in hostDNS is used directly. A host name or IPv4 literal
					// uses hostDNS6 and _hostGamePort6 instead, and nothing is added when hostDNS6
					// is null. The current con is handed over for reuse.
					if (IPAddress.TryParse(this.hostDNS, out ipaddress) && ipaddress.AddressFamily != AddressFamily.InterNetwork)
					{
						bool flag2 = this.addConnection(this.hostDNS, this._hostGamePort, (this.con == null) ? null : this.con);
					}
					else if (this.hostDNS6 != null)
					{
						bool flag2 = this.addConnection(this.hostDNS6, this._hostGamePort6, (this.con == null) ? null : this.con);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Counts threaded attempts for ip and port that are not Disconnected, under the list lock;
		/// addConnection refuses a new attempt once this count reaches two.
		/// </summary>
		private int countMatchingThreadedConnectionAttempts(string ip, int port)
		{
			int num = 0;
			List<ThreadedConnection> list = this.listThreadedConnectionAttempts;
			lock (list)
			{
				foreach (ThreadedConnection threadedConnection in this.listThreadedConnectionAttempts)
				{
					if (threadedConnection.original_hostDNS == ip && threadedConnection.original_port == port && threadedConnection.state != NetworkClient.State.Disconnected)
					{
						num++;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Registers an attempt and makes it con. Returns false in manualThreading mode or when two
		/// or more matching threaded attempts exist. A non-null reuse is re-targeted with reuse(ip,
		/// port) instead of allocating, and then appended to the list like a new one.
		/// </summary>
		private bool addConnection(string ip, ushort port, ServerConnection reuse)
		{
			if (this.manualThreading)
			{
				NotificationCenter.printDebugForced("add ThreadedConnection safter thread is started");
				return false;
			}
			int num = this.countMatchingThreadedConnectionAttempts(ip, (int)port);
			// InitializeCertificates loads only on its first run, so repeated calls here cost only
			// taking its lock.
			if (NetworkClient.certsGenerated || num == 0)
			{
				NetworkClient.InitializeCertificates();
			}
			if (num >= 2)
			{
				NotificationCenter.printDebug("too many connection attempts with: " + ip.ToString() + " " + port.ToString());
				return false;
			}
			NotificationCenter.printDebug("add ServerConnection (after " + NotificationCenter.StopWatchStr);
			ServerConnection serverConnection = ((reuse == null) ? new ServerConnection(ip, port, this) : reuse);
			if (reuse != null)
			{
				reuse.reuse(ip, port);
			}
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				this.listConnectionAttempts.Add(serverConnection);
				this.con = serverConnection;
			}
			return true;
		}

		/// <summary>
		/// Runs when an asynchronous connect finishes; AsyncState must be the ServerConnection, or
		/// the cast throws. It has two stages: a one-time path that resolves original_hostDNS and
		/// connects synchronously, and, for an attempt still Connecting, a new thread that
		/// completes the connection or tries an IPv4 fallback.
		/// </summary>
		public void OnConnectCallback(IAsyncResult ar)
		{
			ServerConnection serverConnection = (ServerConnection)ar.AsyncState;
			if (serverConnection == null)
			{
				return;
			}
			if (serverConnection.options.UseConnectThread && !NotificationCenter.isMainThread())
			{
				NotificationCenter.Flush();
			}
			// possibleDNSConnection is set before anything else, so this path runs at most once
			// per connection even if the callback fires again.
			if (serverConnection.possibleNoDNSConnection && !serverConnection.possibleDNSConnection)
			{
				serverConnection.possibleDNSConnection = true;
				NotificationCenter.printDebug("try hostDNS " + serverConnection.original_hostDNS);
				try
				{
					List<ServerConnection> list = this.listConnectionAttempts;
					lock (list)
					{
						if (this.hostDNS == this.hostDNSUnresolved && this.hostDNSUnresolvedOverride != null)
						{
							this.hostDNS = this.hostDNSUnresolvedOverride;
						}
					}
					IPHostEntry hostEntry = Dns.GetHostEntry(serverConnection.original_hostDNS);
					// Only the first resolved address is tried, because the loop returns after its
					// first iteration. An empty address list falls through to the Connecting check
					// below.
					foreach (IPAddress ipaddress in hostEntry.AddressList)
					{
						if (serverConnection.original_hostDNS.Length > 0)
						{
							NotificationCenter.popSW("connecting", null, null, null, null, null);
						}
						NotificationCenter.printDebug(string.Concat(new string[]
						{
							"new ip for ",
							ipaddress.ToString(),
							" ",
							serverConnection.original_port.ToString(),
							" -> ",
							serverConnection.original_hostDNS
						}));
						serverConnection.beginConnecting(ipaddress.ToString(), serverConnection.original_port);
						serverConnection.cur_con.Connect(ipaddress, (int)serverConnection.cur_port);
						string text;
						string text2;
						// For an IPv6 target, the first display string is the endpoint rewritten
						// by createIPv6_EmbeddedIPv4 and the second is the raw endpoint. For IPv4,
						// the first is the raw endpoint and the second is empty. finishConnecting
						// gets both joined by a newline.
						if (ipaddress.AddressFamily == AddressFamily.InterNetworkV6)
						{
							text = this.createIPv6_EmbeddedIPv4(serverConnection.networkIPv6Prefix, serverConnection.networkIPv6Suffix, serverConnection.cur_con.RemoteEndPoint.ToString());
							text2 = serverConnection.cur_con.RemoteEndPoint.ToString();
						}
						else
						{
							text = serverConnection.cur_con.RemoteEndPoint.ToString();
							text2 = "";
						}
						// The port is appended only when cur_port differs from original_port; e.g.
						// cur_port 443 against original 8080 adds ":443".
						if (serverConnection.cur_port != serverConnection.original_port)
						{
							text = text + ":" + serverConnection.cur_port.ToString();
						}
						NotificationCenter.printDebug("fallback connected, now try handshake with ip: " + text);
						serverConnection.finishConnecting("resolved dns handshake", text + "\n" + text2, null, null, null, null);
						return;
					}
				}
				catch (Exception ex)
				{
					// Any lookup or connect failure closes this attempt and removes it from the
					// list; con is not changed here.
					NotificationCenter.printDebugRealtime("connection attempt to DNS failed, this also happens on older devices without IPv6, as they can't resolve anything on NAT64 networks.\n<color=#666666>" + ex.ToString() + "</color>");
					serverConnection.close();
					this.connectionAttemptRemove(serverConnection);
					return;
				}
			}
			// onHold pauses checkConnection and checkManualThreadingConnections while the thread
			// below decides what happens to this attempt.
			if (serverConnection.state == NetworkClient.State.Connecting)
			{
				this.onHold = true;
				new Thread(delegate()
				{
					// The callback thread's start-time depth from NotificationCenter is passed to
					// Pseudo2DFilter.injectStartTimeDepth on the new thread before any logging.
					int startTimeDepth = NotificationCenter.getStartTimeDepth();
					Pseudo2DFilter.injectStartTimeDepth(startTimeDepth);
					// A connected socket completes the connection through finishConnecting, unless
					// onlyDNSResolve marks the attempt as lookup-only.
					if (serverConnection.cur_con.Connected && !serverConnection.onlyDNSResolve)
					{
						NotificationCenter.printDebug("NetworkClient.OnConnectCallback(...) - connection worked, continue handshake with: " + serverConnection.original_hostDNS);
						serverConnection.options.closeStopWatchesOnCallback();
						serverConnection.options.closeCallbackStopWatch();
						if (serverConnection.state == NetworkClient.State.Connecting)
						{
							NotificationCenter.printDebug("In your TCP connect callback enclose all code in brackets and surround it with:");
							NotificationCenter.printDebug("if (serverConnection.state == NetworkClient.State.Connecting) {\n...\n}\nAs I don't know how good your interrupt detection is, maybe the server got interrupted before the callback itself got called.\nwe safely continuing this connection attempt, at least the IPv4 beacon directly responds. in the case")
							;
							NotificationCenter.printDebug("but if interrupted you will be trying to stream != null. We'll just continue with the handshake, but don't forget to clean this up later.");
							NotificationCenter.printDebug("you could also just give up on this connection attempt if it shouldn't work too");
							NotificationCenter.printDebug("stream " + ((serverConnection.stream == null) ? "==" : "!=") + " null");
						}
						string text;
						string text2;
						if (serverConnection.cur_con.LocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
						{
							text = this.createIPv6_EmbeddedIPv4(this.networkIPv6Prefix, this.networkIPv6Suffix, serverConnection.cur_con.RemoteEndPoint.ToString());
							text2 = serverConnection.cur_con.RemoteEndPoint.ToString();
						}
						else
						{
							text = serverConnection.cur_con.RemoteEndPoint.ToString();
							text2 = "";
						}
						if (serverConnection.cur_port != serverConnection.original_port)
						{
							text = text + ":" + serverConnection.cur_port.ToString();
						}
						NotificationCenter.printDebug("connected, now try handshake with ip: " + text);
						serverConnection.finishConnecting("handshake", text + "\n" + text2, null, null, null, null);
					}
					NotificationCenter.print("Connect callback");
					// This check also runs after finishConnecting above, and it counts the attempt
					// as failed only if options.state is still NotConnected or the attempt is
					// still Connecting.
					if (serverConnection.options.state == NetworkClient.State.NotConnected || serverConnection.state == NetworkClient.State.Connecting)
					{
						NotificationCenter.print("got no connection");
						NotificationCenter.printDebug("got no connection with: " + serverConnection.original_hostDNS + ", " + serverConnection.original_port.ToString());
						// The fallback is tried only when this is the only live attempt for its
						// host and port, its socket is IPv6, and updateIPv4Fallback returns true.
						// The flag is computed before close().
						bool flag = countMatchingServerConnections(this.listConnectionAttempts, serverConnection.original_hostDNS, serverConnection.original_port) == 1 && serverConnection.cur_con.AddressFamily == AddressFamily.InterNetworkV6 && serverConnection.updateIPv4Fallback(serverConnection.original_hostDNS, serverConnection.original_port);
						serverConnection.close();
						serverConnection.onlyDNSResolve = false;
						if (flag)
						{
							NotificationCenter.printDebugToast(NotificationCenter.NotifyContext.Connect, "trying ip fallbacks", false);
							// Exceptions from the fallback connect are caught and ignored, and the
							// method returns either way, skipping the error path below.
							try
							{
								serverConnection.beginConnecting(serverConnection.hostIpFallback.ToString(), serverConnection.original_port);
								serverConnection.cur_con.Connect(serverConnection.hostIpFallback, (int)serverConnection.cur_port);
								NotificationCenter.print("trying ip fallback " + serverConnection.hostIpFallback.ToString() + ":" + serverConnection.cur_port.ToString());
								string text3;
								string text4;
								if (serverConnection.hostIpFallback.AddressFamily == AddressFamily.InterNetworkV6)
								{
									text3 = this.createIPv6_EmbeddedIPv4(serverConnection.networkIPv6Prefix, serverConnection.networkIPv6Suffix, serverConnection.cur_con.RemoteEndPoint.ToString());
									text4 = serverConnection.cur_con.RemoteEndPoint.ToString();
								}
								else
								{
									text3 = serverConnection.cur_con.RemoteEndPoint.ToString();
									text4 = "";
								}
								NotificationCenter.printDebug("fallback connected, now try handshake with ip: " + text3);
								serverConnection.cur_port = serverConnection.original_port;
								NotificationCenter.printDebugToRealtime("fallback connected, now try handshake with ip: " + text3 + ", Note: if you use \"NotificationCenter.AddRealtimeNotificationOverlay();\" in your code, the realtime notifications should be half transparent", NotificationCenter.NotifyContext.Connect);
								serverConnection.finishConnecting("handshake fallback", text3 + "\n" + text4, null, null, null, null);
							}
							catch (Exception)
							{
							}
							return;
						}
						NotificationCenter.printDebugToast(NotificationCenter.NotifyContext.Connect, "not trying ip fallback", false);
						NotificationCenter.printDebug("could not connect stream to " + serverConnection.original_hostDNS);
						NotificationCenter.printDebug("stream = " + ((serverConnection.stream == null) ? "==" : "!=") + " null");
						NotificationCenter.printDebug("serverConnection.client.Connected = " + ((!serverConnection.cur_con.Connected) ? "!=" : "==") + " true");
						// Without a fallback, the attempt gets an error text, shutdownSocket
						// closes every attempt and clears con, and this attempt is removed from
						// the list.
						serverConnection.error = "no connection";
						this.shutdownSocket(NetworkClient.State.NotConnected);
						this.connectionAttemptRemove(serverConnection);
					}
				})
				{
					Priority = (this.manualThreading ? ThreadPriority.Normal : ThreadPriority.Highest)
				}.Start();
			}
		}

		/// <summary>
		/// Does the same count as countMatchingThreadedConnectionAttempts, but for a
		/// ServerConnection list, and locks the list it is given.
		/// </summary>
		private static int countMatchingServerConnections(List<ServerConnection> listConnectionAttempts, string ip, int port)
		{
			int num = 0;
			List<ServerConnection> list = listConnectionAttempts;
			lock (list)
			{
				foreach (ServerConnection serverConnection in listConnectionAttempts)
				{
					if (serverConnection.original_hostDNS == ip && (int)serverConnection.original_port == port && serverConnection.state != NetworkClient.State.Disconnected)
					{
						num++;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Completes the TLS handshake that named this method as its callback. Any failure closes
		/// all attempts, clears con and removes this attempt. Success moves the attempt to
		/// Handshake and starts the first read.
		/// </summary>
		public void OnAuthenticateCallback(IAsyncResult ar)
		{
			Stopwatch @object = Stopwatch.StartNew();
			ServerConnection serverConnection = (ServerConnection)ar.AsyncState;
			if (serverConnection == null)
			{
				return;
			}
			if (serverConnection.options.UseConnectThread && !NotificationCenter.isMainThread())
			{
				NotificationCenter.Flush();
			}
			// A handshake error is rethrown here and handled like a failed certificate check.
			try
			{
				serverConnection.sslStream.EndAuthenticateAsClient(ar);
			}
			catch (Exception ex)
			{
				NotificationCenter.print(ex.ToString());
				serverConnection.error = "certificate validation failed";
				this.shutdownSocket(NetworkClient.State.NotConnected);
				this.connectionAttemptRemove(serverConnection);
				return;
			}
			// IsEncrypted, IsSigned and IsAuthenticated must all hold on options.sslStream;
			// otherwise control falls through to the failure path at the end.
			if (serverConnection.options.sslStream.IsEncrypted && serverConnection.options.sslStream.IsSigned && serverConnection.options.sslStream.IsAuthenticated)
			{
				serverConnection.state = NetworkClient.State.Handshake;
				// connected is cleared and both timers restart, so checkConnection's 10000 ms
				// Handshake timeout counts from this point.
				this.connected = false;
				serverConnection.lastKeepalive = DateTime.Now.Ticks;
				serverConnection.lastUpdated = DateTime.Now.Ticks;
				// Received bytes are collected across reads, starting from an empty packet buffer.
				serverConnection.allInOneBuff.clear();
				// This is the same prefix OnReceiveCallback restores after each packet, so the
				// first packet is built on the same layout as later ones.
				if (serverConnection.returnAlive)
				{
					serverConnection.allInOneBuff.putByte(0);
					serverConnection.allInOneBuff.putShort(5);
				}
				// setupReceiveCallback returns false if this attempt stopped being con in the
				// meantime; then no read is started.
				if (this.setupReceiveCallback(serverConnection))
				{
					NotificationCenter.printDebug("GOT CONNECTION BY DNS");
				}
				return;
			}
			NotificationCenter.print("certificate validation failed");
			serverConnection.error = "certificate validation failed";
			this.shutdownSocket(NetworkClient.State.NotConnected);
			this.connectionAttemptRemove(serverConnection);
		}

		/// <summary>
		/// EndWrite is called only while the attempt is still con and Encrypted; a callback for a
		/// replaced or closed connection is logged without EndWrite.
		/// </summary>
		public void OnSendCallback(IAsyncResult ar)
		{
			if (ar != null && ar.AsyncState != null)
			{
				ServerConnection serverConnection = (ServerConnection)ar.AsyncState;
				if (serverConnection == null)
				{
					return;
				}
				if (serverConnection.options.UseConnectThread && !NotificationCenter.isMainThread())
				{
					NotificationCenter.Flush();
				}
				if (serverConnection == this.con && serverConnection.state == NetworkClient.State.Encrypted)
				{
					serverConnection.stream.EndWrite(ar);
					NotificationCenter.print("Sent Data Successfully");
					return;
				}
				NotificationCenter.printDebug("WARNING: late OnSendCallback called, ServerConnection is already unavailable");
			}
		}

		/// <summary>
		/// Starts one 500-byte read. The buffer is stored in receiveBuffer because
		/// OnReceiveCallback reads from that field, not from the IAsyncResult, so only one read can
		/// be pending: a second call would replace the buffer the first read fills.
		/// OnReceiveCallback calls this after each read, forming a chain that ends when sc is no
		/// longer con or leaves Handshake and Encrypted.
		/// </summary>
		public bool setupReceiveCallback(ServerConnection sc)
		{
			if (sc == this.con && (sc.state == NetworkClient.State.Handshake || sc.state == NetworkClient.State.Encrypted))
			{
				byte[] buffer = new byte[500];
				this.receiveBuffer = buffer;
				sc.stream.BeginRead(buffer, 0, 500, new AsyncCallback(this.OnReceiveCallback), sc);
				return true;
			}
			NotificationCenter.printDebug("WARNING: setupReceiveCallback late OnReceiveCallback called, ServerConnection is already unavailable");
			return false;
		}

		public void shutdownSocket()
		{
			NotificationCenter.printDebugForced("shutdownSocket()");
			this.shutdownSocket(NetworkClient.State.NotConnected);
		}

		/// <summary>
		/// Closes every attempt but leaves them all in the list, then clears connected and con. If
		/// a close throws, the exception is only logged, and the remaining attempts are not closed;
		/// connected and con keep their values.
		/// </summary>
		public void shutdownSocket(NetworkClient.State nextState)
		{
			NotificationCenter.printDebugForced("shutdownSocket(state)");
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				try
				{
					foreach (ServerConnection serverConnection in this.listConnectionAttempts)
					{
						NotificationCenter.printDebugForced("closing connection " + serverConnection.original_hostDNS);
						serverConnection.close();
					}
					this.connected = false;
					this.con = null;
				}
				catch (Exception ex)
				{
					NotificationCenter.print(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Works like shutdownSocket but calls zombify on each attempt instead of close, and in
		/// manualThreading also closes conThreaded and sets it to null.
		/// </summary>
		public void zombifySocket()
		{
			NotificationCenter.printDebugForced("zombifySocket()");
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				try
				{
					foreach (ServerConnection serverConnection in this.listConnectionAttempts)
					{
						NotificationCenter.printDebugForced("zombifying connection " + serverConnection.original_hostDNS);
						serverConnection.zombify();
					}
					if (this.manualThreading)
					{
						if (this.conThreaded != null)
						{
							this.conThreaded.close();
						}
						this.conThreaded = null;
					}
					this.connected = false;
					this.con = null;
				}
				catch (Exception ex)
				{
					NotificationCenter.print(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Handles one read started by setupReceiveCallback. Only con in Handshake or Encrypted is
		/// processed; otherwise the callback is logged and EndRead is not called. A zero-byte read
		/// or an IOException counts as a lost connection: all attempts close, the world resets and
		/// con is cleared. Other exception types are not caught here.
		/// </summary>
		public void OnReceiveCallback(IAsyncResult ar)
		{
			if (ar != null && ar.AsyncState != null)
			{
				ServerConnection serverConnection = (ServerConnection)ar.AsyncState;
				if (serverConnection == null)
				{
					UnityEngine.Debug.Log("sc == null");
					return;
				}
				if (serverConnection.options.UseConnectThread && !NotificationCenter.isMainThread())
				{
					NotificationCenter.Flush();
				}
				if (serverConnection == this.con && (serverConnection.state == NetworkClient.State.Handshake || serverConnection.state == NetworkClient.State.Encrypted))
				{
					try
					{
						int num = serverConnection.stream.EndRead(ar);
						if (num > 0)
						{
							byte[] array = this.receiveBuffer;
							if ((int)num > array.Length)
							{
								num = array.Length;
							}
							// Bytes of an unfinished packet stay in the packet buffer until a
							// later read completes it. With returnAlive set, every packet buffer
							// begins with byte 0 and then short 5, before any received byte.
							serverConnection.lastUpdated = DateTime.Now.Ticks;
							// Bytes are fed in order, from array[0] up to array[num - 1], with a
							// completeness check after each one. handlePacket receives the index
							// of the byte just added.
							int i = 0;
							while (i < num)
							{
								serverConnection.allInOneBuff.putByte(array[i]);
								if (NetworkClient.checkCompletePacket(serverConnection.allInOneBuff))
								{
									bool handled = this.packetHandler.handlePacket(serverConnection.allInOneBuff, i);
									serverConnection.allInOneBuff.clear();
									if (serverConnection.returnAlive)
									{
										serverConnection.allInOneBuff.putByte(0);
										serverConnection.allInOneBuff.putShort(5);
									}
									// A false return stops the loop, and bytes after index i in
									// this read are dropped rather than kept. E.g. with num = 10
									// and an unhandled packet ending at i = 3, bytes 4..9 are
									// discarded, and the next read starts on a fresh buffer.
									if (!handled)
									{
										NotificationCenter.print("after processing packet, leaving cycle");
										break;
									}
								}
								i++;
							}
							// The next read is started only after this read's bytes are consumed,
							// so packets are handled in the order they arrive.
							this.setupReceiveCallback(serverConnection);
						}
						else
						{
							NotificationCenter.print("connection lost");
							this.shutdownSocket(NetworkClient.State.NotConnected);
							Level.resetWorld();
							this.con = null;
						}
					}
					catch (IOException ex)
					{
						NotificationCenter.print("IOException " + ex.ToString());
						NotificationCenter.print("connection lost");
						this.shutdownSocket(NetworkClient.State.NotConnected);
						Level.resetWorld();
						this.con = null;
					}
					return;
				}
				NotificationCenter.printDebug("WARNING: late OnReceiveCallback called, ServerConnection is already unavailable");
			}
		}

		/// <summary>
		/// The signature fits an SslStream remote-certificate validation callback. It builds a
		/// fresh chain for the presented certificate, with cert_root and cert_intermediate as the
		/// trusted list, and accepts exactly when ValidateCertificateChain does. The incoming chain
		/// argument is replaced through the out parameter.
		/// </summary>
		public static bool certValidation_tls1_0(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			InitializeCertificates();
			if (NetworkClient.ValidateCertificateChain(new X509Certificate2[]
			{
				NetworkClient.GetCertificate_ISRG_Root_X1_selfSigned(),
				NetworkClient.GetCertificate_LetsEncrypt_R3_selfSigned()
			}, new X509Certificate2(certificate), out chain, X509VerificationFlags.NoFlag, true))
			{
				return true;
			}
			UnityEngine.Debug.LogWarning("Certificate coud not be verified. Used information printed above");
			return false;
		}

		/// <summary>
		/// Logs a certificate for diagnosis: the extension count, each extension's OID name and
		/// value, and its raw bytes read as UTF-8 with NULs shown as spaces, then a rewritten
		/// Issuer and the expiry. The working values sit in PI.int1 to PI.int4 and PI.str1, fields
		/// that ValidateCertificateChain and setNewServer also write.
		/// </summary>
		public static void DebugDumpCertificate(X509Certificate2 cert)
		{
			PI.int1 = cert.Extensions.Count;
			NotificationCenter.printDebug("Extensions: " + PI.int1.ToString());
			for (int i = 0; i < PI.int1; i++)
			{
				X509Extension x509Extension = cert.Extensions[i];
				NotificationCenter.printDebug("\t" + i.ToString() + " " + x509Extension.Oid.FriendlyName);
				NotificationCenter.printDebug("\t" + i.ToString() + " " + x509Extension.Oid.Value);
				PI.str1 = Encoding.UTF8.GetString(x509Extension.RawData);
				PI.str1 = PI.str1.Replace("\0", " ");
				NotificationCenter.printDebug("\t" + i.ToString() + " " + PI.str1);
			}
			PI.str1 = cert.Issuer;
			// Each pass replaces one "OID.1." entry in the issuer text with a label. The loop ends
			// when no entry remains or no comma follows it. int.Parse throws FormatException when
			// the part before the first dot is not a number.
			for (;;)
			{
				PI.int2 = PI.str1.IndexOf("OID.1.");
				PI.int3 = ((PI.int2 >= 0) ? PI.str1.IndexOf(",", PI.int2) : PI.int2);
				if (PI.int3 < 0)
				{
					break;
				}
				NotificationCenter.printDebug("Issuer: " + PI.str1);
				string text = PI.str1.Substring(PI.int2 + 6, PI.int3 - (PI.int2 + 6));
				int num = text.IndexOf(".");
				PI.int4 = int.Parse(text.Substring(0, (num >= 0) ? num : text.Length));
				string text2;
				// The first dot-separated number picks the label, e.g. 3 gives CommonName and 10
				// gives Organization; any other number leaves the text unchanged.
				switch (PI.int4)
				{
				case 3:
					text2 = "CommonName";
					break;
				case 6:
					text2 = "Country";
					break;
				case 7:
					text2 = "Locality";
					break;
				case 8:
					text2 = "State";
					break;
				case 10:
					text2 = "Organization";
					break;
				case 11:
					text2 = "OrganizationalUnit";
					break;
				default:
					text2 = text;
					break;
				}
				PI.str1 = PI.str1.Replace("OID.1." + text, text2);
				// When the entry had more dot-separated parts, the text from just before the
				// marker to past the digits that follow is cut out of the issuer string.
				if (text.Contains("."))
				{
					string prefix = ((PI.int2 - 1 >= 0) ? PI.str1.Substring(0, PI.int2 - 1) : PI.str1.Substring(0, PI.int2));
					PI.int3 = ((PI.int3 + 1 < PI.str1.Length) ? (PI.int3 + 1) : PI.int3);
					while (PI.int3 < PI.str1.Length)
					{
						if (!('0' <= PI.str1[PI.int3] && PI.str1[PI.int3] <= '9'))
						{
							break;
						}
						PI.int3++;
					}
					PI.int2 = ((PI.int2 - 1 >= 0 && PI.str1[PI.int2 - 1] == ' ') ? (PI.int2 - 1) : PI.int2);
					PI.str1 = prefix + ((PI.int3 < PI.str1.Length && PI.str1[PI.int3] != ' ') ? PI.str1.Substring(PI.int3, PI.str1.Length - PI.int3) : PI.str1.Substring(PI.int3 + 1, PI.str1.Length - (PI.int3 + 1)));
				}
			}
			NotificationCenter.printDebug("Issuer: " + PI.str1);
			NotificationCenter.printDebug("Expire: " + cert.NotAfter.ToString());
		}

		/// <summary>
		/// Builds a chain for serverCert with trustedCertificates in the extra store. It passes
		/// only when the build succeeds and the chain's last element has the thumbprint of one of
		/// trustedCertificates. It returns false for a failed build (logging the statuses when
		/// printing is on), an empty trusted list, or an empty chain.
		/// </summary>
		public static bool ValidateCertificateChain(X509Certificate2[] trustedCertificates, X509Certificate2 serverCert, out X509Chain x509Chain, X509VerificationFlags extraFlags = X509VerificationFlags.NoFlag, bool printDebugsAndErrors = true)
		{
			x509Chain = new X509Chain();
			// No revocation checks and a zero URL timeout keep validation offline.
			// AllowUnknownCertificateAuthority lets a chain that ends outside the system store
			// build, which is why the root's thumbprint is matched against the list further down.
			x509Chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			x509Chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
			x509Chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority | extraFlags;
			x509Chain.ChainPolicy.VerificationTime = DateTime.Now;
			x509Chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 0);
			foreach (X509Certificate2 certificate in trustedCertificates)
			{
				x509Chain.ChainPolicy.ExtraStore.Add(certificate);
			}
			bool flag = x509Chain.Build(serverCert);
			if (printDebugsAndErrors && !flag)
			{
				NotificationCenter.printDebugForced("Failed to build the certificate.");
				// Distinct statuses are logged with NoError entries first, because ordering by a
				// bool puts false before true.
				foreach (X509ChainStatus x509ChainStatus in from status in x509Chain.ChainStatus.Distinct<X509ChainStatus>()
				orderby status.Status != X509ChainStatusFlags.NoError
				select status)
				{
					NotificationCenter.printDebug(x509ChainStatus.Status.ToString());
				}
				return false;
			}
			if (trustedCertificates.Length < 1)
			{
				return false;
			}
			// The first trusted certificate's serial is the reference. When printing is on, each
			// chain element with a different serial, the leaf included, is logged with the
			// unknown-root warning.
			string text = trustedCertificates[0].GetSerialNumberString();
			PI.int1 = x509Chain.ChainElements.Count;
			int num = 1;
			foreach (X509ChainElement x509ChainElement in x509Chain.ChainElements)
			{
				PI.str1 = ((x509ChainElement == null) ? null : x509ChainElement.Certificate.GetSerialNumberString());
				if (NotificationCenter.debugCsharpNetwork || (printDebugsAndErrors && text != PI.str1))
				{
					NotificationCenter.printDebugForced("======================GOT CERT===================");
					if (x509ChainElement == null)
					{
						continue;
					}
					NotificationCenter.printDebugForced(string.Concat(new string[]
					{
						num.ToString(),
						" of ",
						PI.int1.ToString(),
						" in chain cert: ",
						x509ChainElement.Certificate.Subject
					}));
					NotificationCenter.printDebugForced("serialnumber: " + PI.str1);
					if (text != PI.str1)
					{
						NotificationCenter.printDebugError("!!! UNKNOWN ROOT CERT !!!");
						NotificationCenter.printDebugError("!!! UNKNOWN ROOT CERT !!!");
						NotificationCenter.printDebugError("!!! UNKNOWN ROOT CERT !!!");
					}
					foreach (X509ChainStatus x509ChainStatus2 in x509ChainElement.ChainElementStatus)
					{
						NotificationCenter.printDebugForced(x509ChainStatus2.Status.ToString());
					}
				}
				num++;
			}
			int chainLength = x509Chain.ChainElements.Count;
			if (chainLength < 1)
			{
				return false;
			}
			// The last chain element is the root end. A match with any trusted entry counts, so a
			// chain ending at trustedCertificates[1] passes too.
			X509Certificate2 rootCertificate = x509Chain.ChainElements[chainLength - 1].Certificate;
			bool knownRoot = false;
			foreach (X509Certificate2 trustedCertificate in trustedCertificates)
			{
				if (trustedCertificate != null && rootCertificate != null && trustedCertificate.Thumbprint == rootCertificate.Thumbprint)
				{
					knownRoot = true;
				}
			}
			// With printing off, a failed build skips the early return, but flag still forces
			// false here.
			return flag && knownRoot;
		}

		/// <summary>
		/// Loads cert_root and cert_intermediate once, under lock_certificates, so concurrent
		/// callers wait. Each embedded string goes through edom and then Convert.FromBase64String.
		/// certsGenerated is set before loading, so if decoding throws, later calls skip loading
		/// and the fields stay null.
		/// </summary>
		private static void InitializeCertificates()
		{
			object obj = NetworkClient.lock_certificates;
			lock (obj)
			{
				if (!NetworkClient.certsGenerated)
				{
					NetworkClient.certsGenerated = true;
					Stopwatch @object = Stopwatch.StartNew();
					if (NetworkClient.cert_root == null)
					{
						using (MemoryStream memoryStream = new MemoryStream())
						{
							string text = NetworkClient.edom("DYJOAr62ETzWR7YLRwdf0rrheouZhzmWeZaKNSE0/KcJdP8FGZd3OG8WH2bv3RZdiQkKT86J9ErHLUxZEWroVn1hzK2ba1eux5NV8MEGkS5jI6dfL5QUtCFyWulCsIzcl4ODCQbabG4JPJB22n3ATiS5Y/4sCYFqT8vm3UovmzTbg6Qw9tiOhsH+O4d9uXLWHRGqrIhPcW41QVMa2qsOGlM8CksdcLlB0I1PR4XmG/PuwUNqb29koxeEgPCLOCrirVO2SlZKwujtA7OLcW0LffqU5pIp2r/IZGfScQTrbofP/X/VR1mLP0DX155N/N6py5/1B3YArwLNag6TgcY8NgytSVg7tzUgM4d0bIvK57Y2V2XMbn9bAFenosKUajklWcQ6PXcNxJx2x+rPRCRdjuAa36KV4qtBp78u3BpUbpwG1Dt0dSwXm9tQHayrW8Wi3036BoirY2iI+bTxtGJ48WN85ItcWEAfwTnJ5+163D7FW2OOnrCIpWoRf4xLd1+R4xjdiRqgp/3pvRyhyMp4M0UZbraYWJGpU3VQ+L/ngWq0O8lWPZoJ0vCS9hNA62KcfYUcG91BOD7jJaSrgbarfj37OB5qWnmNM1vQq8fZY40Og7TRwdKNLBguECp4MK1eKb1riAYun2XE99MjIhkbJsR2x/ENR+bQ/Erqkn9QcHpvvPqsnkWQ2IArk6MJvsYCqJkZEAww5Ep2K3Xv5n8ezKpvgY/NLgwfvpgckzYT8SN3gOQPI52/tbAGKLcgZ3Ok6efow2TTwwE6YLc8ga3druFup2Pa8k3+yL0IhYvRtcO3NmE+8mqerdF9gZ6oIzC5QjiUfiuytB0RBED9q+1QGC9ZmhTM+F2G8Ri6xIHpblfh+M0ZLYmB7S4gp0hlJsFFp1FKUbpUsuvvvnD9yU6tb1QUCIsI7wqXMnwZXtS2dRF6tKfVuz4ouO6G0ah6hknZ+lkxDnLsKR5bIu9moM9v0zXY");
							byte[] array = Convert.FromBase64String(text);
							memoryStream.Write(array, 0, array.Length);
							NetworkClient.cert_root = new X509Certificate2(memoryStream.ToArray());
						}
					}
					if (NetworkClient.cert_intermediate == null)
					{
						using (MemoryStream memoryStream2 = new MemoryStream())
						{
							string text2 = NetworkClient.edom("dIk663lw/n0X3lhEwyJSTK9VnwfusG2gQtLFYJFnG6IzEHFIt0oT2Ay9NmvUvmGYJcbs5mQCY4OvQPOgguVSpeb/FypO/qmjU0VnuEJkAI53UityZVfQPfNiYgRY9FUGvByy6vDI1NDdnB9zLDh1W8IqCM1X9HWe8UcLIhteLL9B1N0vkRRLs3W4n5V8IZ9M4Dvx+AJ5Mhfcg95TxmtqJXU33ydpUMHV+oLnsDBtgoKmxDVTBP5TWw/lLbeobv2uYdu0EPoh9oDB7tMmGMvHZwe85I5eiFZX9O+Ekttmpx3PsFn9WmabkkFt35Mr7OjoBQhbMNI3y+QhOmgGfXeVaX6NWwZl+RiWk49EccJO/qqJPzfB8gq57wFgup7J53EivZxFD0kM7vWBWNvRmAfnO1r4Qa/boAYA3gZRg1PZhmykFbeItymovc0GszqUDY1pU+S8TikZ70xoZEw/6NsmgX+UxipBGb8uS5e1OOh5H1K7t0FxEzXKGaXKMjL59yiI7I0qv3LcJzDg58FBaAKavbJfzvNFndW3Br1ib5dAdKOwyre08iNq1K/f/nq9irH53Nrm/W+2ThuIa8AW5l0rGaG5anD9Hc80EXP0E4gJOxwkBrOINkE7WdNR3bJcnguvVi8m1un4fbVamfYNMRo9/26gQSm70d46ITHVri4Pvu67zoCQm8tjjnWMNHvwpvo7qrjInau071hkIDWQjyG4x5KOg2ciQ7PyErAz1LdxhULsHZDfOaJvNApBLqLGdOBGU8Pv3KJ6xzAfZ6qYWctAtrqU3mSDrA+X9NBoVNaim4sNcXYQrSplnRAhpqulM24is4MpbAcwNFdsy+J+e7Nm5a1BWQFyL++ugXUHVZZvm/i/9hdNmlzNsIEdtuLBFyFggZKlPJOq+hA/e1p9l0lXn9K7vYCa/K9jLCia/TnEiKtSDyvzqEvlDCmLQqUlmeXGWk1RsP3kBHEMr/6UYpj5qSbgMszNrri8Ir4iRu6WJ6Hd/dBxlHgKGJn++5Lm5nubSllvw9xn+1yxqN71htU+4AzUyU5GI1i+GzlyPqrx9T8p7p65DMbP26ps9b70T5ECmNgg0gCr4FuljQIEC6OyIRRAw1oCUDIfbhRkQpc7cvBuQfNrLQyWi/6t6UPCxB9UrpFwgipA+9wGX160dI52GhuQnlkt6lymvY=");
							byte[] array2 = Convert.FromBase64String(text2);
							memoryStream2.Write(array2, 0, array2.Length);
							NetworkClient.cert_intermediate = new X509Certificate2(memoryStream2.ToArray());
						}
					}
					NotificationCenter.printDebug("loading certs needed " + @object.ElapsedMilliseconds.ToString() + " ms");
				}
			}
		}

		/// <summary>
		/// Returns cert_root once loading has run; it is still null if loading failed. The getter
		/// below does the same for cert_intermediate.
		/// </summary>
		public static X509Certificate2 GetCertificate_ISRG_Root_X1_selfSigned()
		{
			NetworkClient.InitializeCertificates();
			return NetworkClient.cert_root;
		}

		public static X509Certificate2 GetCertificate_LetsEncrypt_R3_selfSigned()
		{
			NetworkClient.InitializeCertificates();
			return NetworkClient.cert_intermediate;
		}

		/// <summary>
		/// Stores both targets and resolves ipv4 synchronously, taking the first returned address
		/// as hostIP. Dns.GetHostAddresses throws when the name cannot be resolved, and [0] throws
		/// on an empty result. In either case hostDNS, hostDNS6 and both ports are already updated,
		/// but serverSet keeps its old value.
		/// </summary>
		public void setNewServer(string ipv4, ushort port_ipv4, string ipv6, ushort port_ipv6)
		{
			PI.int1 = port_ipv4;
			this._hostGamePort = (ushort)PI.int1;
			this.hostDNS = ipv4;
			PI.int1 = port_ipv6;
			this._hostGamePort6 = (ushort)PI.int1;
			this.hostDNS6 = ipv6;
			this.hostIP = Dns.GetHostAddresses(ipv4)[0];
			this.serverSet = true;
			this.possibleTranslatedIPv4 = this.hostIP.MapToIPv6().GetAddressBytes();
			NotificationCenter.printDebugToast(NotificationCenter.NotifyContext.DNS1, "possibleTranslatedIPv4: " + this.possibleTranslatedIPv4[12].ToString() + "." + this.possibleTranslatedIPv4[13].ToString() + "." + this.possibleTranslatedIPv4[14].ToString() + "." + this.possibleTranslatedIPv4[15].ToString(), false);
		}

		public static bool isIPv4Available()
		{
			NetworkClient.checkInternetAddressesAvailable();
			return NetworkClient.possiblyInternetIPv4Addresses > 0;
		}

		public static bool isIPv6Available()
		{
			NetworkClient.checkInternetAddressesAvailable();
			return NetworkClient.possiblyInternetIPv6Addresses > 0;
		}

		/// <summary>
		/// Scans only when at least one family count is zero; once both are positive, the stored
		/// counts are reused. Every unicast IPv4 address counts, loopback included. An IPv6 address
		/// counts unless isIPv6WellKnownIPv4Translation accepts it.
		/// </summary>
		public static void checkInternetAddressesAvailable()
		{
			if (NetworkClient.possiblyInternetIPv6Addresses <= 0 || NetworkClient.possiblyInternetIPv4Addresses <= 0)
			{
				NetworkClient.possiblyInternetIPv6Addresses = 0;
				NetworkClient.possiblyInternetIPv4Addresses = 0;
				NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
				for (int i = 0; i < allNetworkInterfaces.Length; i++)
				{
					foreach (UnicastIPAddressInformation unicastIPAddressInformation in allNetworkInterfaces[i].GetIPProperties().UnicastAddresses)
					{
						if (unicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetworkV6)
						{
							byte[] addressBytes = unicastIPAddressInformation.Address.GetAddressBytes();
							if (!NetworkClient.isIPv6WellKnownIPv4Translation(addressBytes))
							{
								NetworkClient.possiblyInternetIPv6Addresses++;
								NotificationCenter.printDebug("IPv6 address: " + unicastIPAddressInformation.Address.ToString());
							}
						}
						if (unicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
						{
							NetworkClient.possiblyInternetIPv4Addresses++;
							NotificationCenter.printDebug("IPv4 address: " + unicastIPAddressInformation.Address.ToString());
						}
					}
				}
			}
		}

		/// <summary>
		/// addr must hold at least eight bytes; the first checked byte that differs from
		/// WellKnownIPv6Prefix at the same index returns false.
		/// </summary>
		public static bool isIPv6WellKnownIPv4Translation(byte[] addr)
		{
			for (int i = 0; i < 8; i += 4)
			{
				if (addr[i] != NetworkClient.WellKnownIPv6Prefix[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Compares networkIPv6Suffix with possibleTranslatedIPv4 over the first 12 bytes in groups
		/// of four, in the order createIPv6_EmbeddedIPv4 writes: suffix[i+1..i+3] against
		/// translated[i..i+2], and suffix[i] against translated[i+3]. So translated bytes a,b,c,d
		/// must appear in the suffix as d,a,b,c.
		/// </summary>
		public bool checkIPv4EmbeddedInIPv6(byte[] ipv4, byte[] ipv6)
		{
			for (int i = 0; i < 12; i += 4)
			{
				if (!this.networkIPv6Suffix[i + 1].safeEquals(this.possibleTranslatedIPv4[i]) || !this.networkIPv6Suffix[i + 2].safeEquals(this.possibleTranslatedIPv4[i + 1]) || !this.networkIPv6Suffix[i + 3].safeEquals(this.possibleTranslatedIPv4[i + 2]) || !this.networkIPv6Suffix[i].safeEquals(this.possibleTranslatedIPv4[i + 3]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns ipv4 unchanged when it does not parse as an address. Otherwise the parsed bytes
		/// (at least 12 are read) are written into networkSuffix in place, rotated within each
		/// group of four, so the caller's array changes too. The result starts from
		/// bufferAsUInt16BE(networkPrefix) as a 16-byte address and replaces its bytes 8–15 with
		/// the first 8 suffix bytes.
		/// </summary>
		public string createIPv6_EmbeddedIPv4(byte[] networkPrefix, byte[] networkSuffix, string ipv4)
		{
			IPAddress tempIPA;
			if (!IPAddress.TryParse(ipv4, out tempIPA))
			{
				return ipv4;
			}
			byte[] temp = tempIPA.GetAddressBytes();
			for (int i = 0; i < 12; i += 4)
			{
				networkSuffix[i + 1] = temp[i];
				networkSuffix[i + 2] = temp[i + 1];
				networkSuffix[i + 3] = temp[i + 2];
				networkSuffix[i] = temp[i + 3];
			}
			tempIPA = new IPAddress(NetworkClient.bufferAsUInt16BE(networkPrefix));
			temp = tempIPA.GetAddressBytes();
			Array.Copy(networkSuffix, 0, temp, 8, 8);
			tempIPA = new IPAddress(temp);
			return tempIPA.ToString();
		}

		/// <summary>
		/// Removes the first matching reference under the list lock; an attempt that is not in the
		/// list is ignored.
		/// </summary>
		private void connectionAttemptRemove(ServerConnection sc)
		{
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				this.listConnectionAttempts.Remove(sc);
			}
		}

		/// <summary>
		/// Finds the listed attempt whose socket is the same object as con.options.cur_con and
		/// returns its remote endpoint as text, port included. Returns null when con, options, the
		/// match, its socket or its endpoint is missing.
		/// </summary>
		public string getConnectedServerIp()
		{
			if (this.con == null || this.con.options == null)
			{
				return null;
			}
			ServerConnection matchingServerConnection;
			List<ServerConnection> list = this.listConnectionAttempts;
			lock (list)
			{
				matchingServerConnection = this.listConnectionAttempts.FirstOrDefault((ServerConnection server) => server.cur_con == this.con.options.cur_con);
			}
			return (matchingServerConnection == null || matchingServerConnection.cur_con == null || matchingServerConnection.cur_con.RemoteEndPoint == null) ? null : matchingServerConnection.cur_con.RemoteEndPoint.ToString();
		}

		/// <summary>
		/// Both DEBUG_MOBILE methods have empty bodies, and calls to them are dropped unless that
		/// symbol is defined.
		/// </summary>
		[Conditional("DEBUG_MOBILE")]
		public void getRandSleepDuration(ref int value, int min, int max)
		{
		}

		[Conditional("DEBUG_MOBILE")]
		public void doRandomSleepMillis(int min, int max)
		{
		}

		/// <summary>
		/// WellKnownIPv6Prefix gets eight bytes, the first four set and the rest zero;
		/// isIPv6WellKnownIPv4Translation compares addresses against it.
		/// </summary>
		static NetworkClient()
		{
			byte[] array = new byte[8];
			array[0] = 100;
			array[1] = 110;
			array[2] = 0;
			array[3] = 56;
			NetworkClient.WellKnownIPv6Prefix = array;
			NetworkClient.lock_certificates = new object();
		}

		/// <summary>
		/// A DateTime tick is 100 ns, so 10,000,000 ticks is one second.
		/// </summary>
		public const long PacketPingValidTicksMin = 10000000L;
		public const long PingTicks_sendMoreLargePacketData = 1L;
		public const long PingTicks_closeConnection = 2L;
		public const short PacketID_ping = 1;
		public const short PacketID_pong = 2;
		public const short PacketID_large = 25;

		public static short GeneralAssets_NetworkClientChanges_2;

		public NetworkPacketHandler packetHandler;
		public static NetworkClient instance;
		[NonSerialized]
		public bool quitting;
		[NonSerialized]
		public bool serverSet;
		[NonSerialized]
		private byte encrypted;
		[NonSerialized]
		public bool manualThreading;
		[NonSerialized]
		public int simulateDelayMillis;
		[NonSerialized]
		private byte noDNSCheck;
		[NonSerialized]
		public byte tryIPv6First;
		[NonSerialized]
		public byte tryIPv4andIPv6Simultaneous;
		[NonSerialized]
		public int tried_ipv4;
		[NonSerialized]
		public int tried_ipv6;
		[NonSerialized]
		public bool otherGatewayAddressNotTried;
		public string hostDNS;
		[NonSerialized]
		public string hostDNS6;
		[NonSerialized]
		public IPAddress hostIP;
		/// <summary>
		/// When hostDNS equals this value and hostDNSUnresolvedOverride is set, both lookup paths
		/// swap the override into hostDNS first.
		/// </summary>
		[NonSerialized]
		public string hostDNSUnresolved;
		[NonSerialized]
		public string hostDNSUnresolvedOverride;
		[NonSerialized]
		public bool certCheck_RemoteCertificateNotAvailable;
		[NonSerialized]
		public bool certCheck_RemoteCertificateChainErrors;
		[NonSerialized]
		public bool certCheck_RemoteCertificateNameMismatch;
		[NonSerialized]
		public bool certCheck_Expired;
		[NonSerialized]
		public bool certCheck_AlwaysUseHardcodedBackupCertificates;
		[NonSerialized]
		public bool certCheck_IgnoreAllErrors;
		public ushort hostGamePort;
		public ushort hostGamePort6;
		[NonSerialized]
		public ushort _hostGamePort;
		[NonSerialized]
		public ushort _hostGamePort6;
		[NonSerialized]
		public object lockIPv6;
		/// <summary>
		/// Sixteen bytes written by setNewServer; checkIPv4EmbeddedInIPv6 reads bytes 0–11.
		/// </summary>
		[NonSerialized]
		public byte[] possibleTranslatedIPv4;
		[NonSerialized]
		public byte[] networkIPv6Prefix;
		/// <summary>
		/// Overwritten in place whenever it is passed to createIPv6_EmbeddedIPv4, and needs at
		/// least 12 bytes there.
		/// </summary>
		[NonSerialized]
		public byte[] networkIPv6Suffix;
		public static byte[] WellKnownIPv6Prefix;
		public bool onHold;
		[NonSerialized]
		public bool checkingNetworkStatus;
		[NonSerialized]
		private int connectingToNetwork;
		[NonSerialized]
		private long ticksLastAlive;
		/// <summary>
		/// The attempt used for sending and receiving; the send, receive and authenticate paths
		/// skip or fail any ServerConnection that is not con.
		/// </summary>
		[NonSerialized]
		public ServerConnection con;
		[NonSerialized]
		internal object conLock;
		/// <summary>
		/// Read in seconds: a value above 1 lets checkConnections start attempts, and 4 or more
		/// lets Update retry a NotConnected con.
		/// </summary>
		[NonSerialized]
		public float timeSinceLastConnectTry;
		[NonSerialized]
		public bool connected;
		[NonSerialized]
		private object listConnectionAttemptsLock;
		/// <summary>
		/// Guarded by locking the list object itself, not listConnectionAttemptsLock.
		/// </summary>
		[NonSerialized]
		private List<ServerConnection> listConnectionAttempts;
		[NonSerialized]
		private List<ThreadedConnection> listThreadedConnectionAttempts;
		[NonSerialized]
		internal ThreadedConnection conThreaded;
		private static bool certsGenerated;
		private static object lock_certificates;
		private static X509Certificate2 cert_root;
		private static X509Certificate2 cert_intermediate;
		[NonSerialized]
		public int timeUntilPing;

		private const int TimeoutHandshake = 10000;
		private const int TimeoutConnecting = 4000;
		private const int TimeoutEncrypted = 60000;
		private int receiveCallsUntilRead;
		/// <summary>
		/// Holds the buffer of the single pending read and is replaced by each setupReceiveCallback
		/// call.
		/// </summary>
		[NonSerialized]
		private byte[] receiveBuffer;
		/// <summary>
		/// Family counts cached by checkInternetAddressesAvailable; checkManualThreadingConnections
		/// zeroes both to force a rescan.
		/// </summary>
		[NonSerialized]
		private static int possiblyInternetIPv6Addresses;
		[NonSerialized]
		private static int possiblyInternetIPv4Addresses;

		/// <summary>
		/// The order matters: checkConnection times only the states from Connecting through
		/// Encrypted by comparing enum values.
		/// </summary>
		public enum State
		{
			NotConnected,
			Stopped,
			ResolvingDNS,
			NoPolicy,
			GotPolicy,
			Connecting,
			Handshake,
			Encrypted,
			Disconnected
		}
	}
}
