/*
 * Keeps the list of candidate gateway servers and drives their discovery. startDnsLookup begins a
 * lookup, and handleDnsLookup passes the reply to addGatewaysFromDnsReply, which clears the list
 * and starts UDP and TCP ping routines on their own threads. Each routine calls checkLoadbalancer,
 * which pings every listed gateway. Replies come back through callback_loadbalancer, which refills
 * listGateways by port and counts replies until loadBalancerDone reaches two. Update, called with
 * elapsed seconds, retries a stalled DNS lookup and counts down loadBalancerDelay, while
 * listGateways is shared across threads behind lock_listGateways.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Prirarix.Base;
using Network;
using static Networking;


public class GatewayList
{
	/// <summary>
	/// Non-null while a lookup is in flight; handleDnsLookup clears it, and Update only retries
	/// while it is still set.
	/// </summary>
	[NonSerialized]
	public DNSLookup dnsLookup;
	/// <summary>
	/// DateTime ticks stamped by startDnsLookup; zero means no pending timeout, and Update sets it
	/// back to zero when it retries.
	/// </summary>
	[NonSerialized]
	public long dnsLookupLastAttempt;
	[NonSerialized]
	public long ticksLastDnsLookupOk;
	/// <summary>
	/// Compared with the length of BuildConfig.hostsDnsList in handleDnsLookup; reset to zero by a
	/// good reply or a timeout retry.
	/// </summary>
	[NonSerialized]
	private int dnsLookupAttempts;
	[NonSerialized]
	public LoadBalancerConnection loadBalancer;
	/// <summary>
	/// Seconds counted down by Update; callback_loadbalancer sets float.MinValue once balancing is
	/// done, which keeps the countdown branch from running.
	/// </summary>
	[NonSerialized]
	public float loadBalancerDelay;
	/// <summary>
	/// Non-alternate load balancer replies since the last DNS reply; balancing counts as done from
	/// two on.
	/// </summary>
	[NonSerialized]
	public int loadBalancerDone;
	[NonSerialized]
	public bool loadBalancerDoneHandled;
	[NonSerialized]
	private bool loadBalancerHandled;
	[NonSerialized]
	private int lastPingsReceived;
	/// <summary>
	/// Milliseconds swept so far; zero marks the first round, which clears pingTicks and sends more
	/// requests.
	/// </summary>
	[NonSerialized]
	private int pingSweepElapsedMillis;
	[NonSerialized]
	private bool firstPingReceivedEventFired;

	[NonSerialized]
	private Gateway testGateway;

	/// <summary>
	/// addGatewaysFromDnsReply sets Done after inserting the test gateway.
	/// </summary>
	public enum TestGatewayProgress { None, WantToStart, WaitingForDnsReply, WaitingForLoadBalancer, Done }
	[NonSerialized]
	private TestGatewayProgress testGatewayProgress = TestGatewayProgress.None;

	/// <summary>
	/// Guards listGateways, which ping threads, load balancer callbacks and getNextGateway all
	/// touch.
	/// </summary>
	[NonSerialized]
	public object lock_listGateways = new object();
	[NonSerialized]
	public List<Gateway> listGateways = new List<Gateway>();

	[NonSerialized]
	public List<Gateway> listGatewaysTried = new List<Gateway>();

	[NonSerialized]
	private string originalDns;
	[NonSerialized]
	public string overrideDns;
	/// <summary>
	/// Main gateway port from the latest DNS reply; in non-alternate mode a gateway is kept when
	/// port4 or port6 matches it.
	/// </summary>
	[NonSerialized]
	private ushort port;
	[NonSerialized]
	private short networkVersion;

	[NonSerialized]
	public List<Events> listEvents = new List<Events>();

	public static int alternatePortUdp = 0;
	/// <summary>
	/// Always added to each gateway's TCP ping ports in checkLoadbalancer.
	/// </summary>
	public const int alternatePortTcp = 443;

	/// <summary>
	/// Per-route reply counters, zeroed by startCheckingLoadBalancer.
	/// </summary>
	[NonSerialized]
	public int countLoadBalancerReplysUdpAltPort;
	[NonSerialized]
	public int countLoadBalancerReplysUdp;
	[NonSerialized]
	public int countLoadBalancerReplysTcpAltPort;
	[NonSerialized]
	public int countLoadBalancerReplysTcp;

	[NonSerialized]
	public bool tryAlternatePorts;
	/// <summary>
	/// A non-empty list puts callback_loadbalancer into alternate mode; a zero entry stops these
	/// ports from being pinged over TCP.
	/// </summary>
	[NonSerialized]
	public List<int> listAlternateUdpPorts = new List<int>();

	/// <summary>
	/// Load balancer entries are marked complete by callback_loadbalancer; the ping entries gate
	/// the threads started in startCheckingPings.
	/// </summary>
	public LoadBalancerRoutineData loadBalancerRoutineUdp = new LoadBalancerRoutineData();
	public LoadBalancerRoutineData loadBalancerRoutineUdpAlternative = new LoadBalancerRoutineData();
	public LoadBalancerRoutineData pingRoutineUdp = new LoadBalancerRoutineData();
	public LoadBalancerRoutineData loadBalancerRoutineTcp = new LoadBalancerRoutineData();
	public LoadBalancerRoutineData loadBalancerRoutineTcpAlternative = new LoadBalancerRoutineData();
	public LoadBalancerRoutineData pingRoutineTcp = new LoadBalancerRoutineData();


	/// <summary>
	/// A pingTicks of zero means no ping measured yet, and the ping sort places such entries last.
	/// </summary>
	public class Gateway
	{
		public string ip4;
		public string ip6;
		public int port4;
		public int port6;

		public short version;
		public short minVersion;
		public float usage;
		public long pingTicks;
	}

	public enum Events { None = 0, LoadBalancerDone, UpdateRequired, FirstPingReceived, AllPingsReceived, MAX };



	/// <summary>
	/// Ticks are 100 ns, so the retry below fires once five seconds pass with no reply.
	/// </summary>
	public void Update(float elapsedSeconds, bool networkOnHold)
	{
		//cache ticks for DNSLookup assert
		long currentTicks = DateTime.Now.Ticks;

		// Ticks are 100 ns, so 10000000 * 5 is five seconds. The retry fires only when a lookup
		// is still in flight (dnsLookup not null) and an attempt was stamped.
		if (dnsLookupLastAttempt != 0 && (currentTicks - dnsLookupLastAttempt) >= 10000000f * 5 && dnsLookup != null)
		{
			// Both counters are cleared before the retry so it starts fresh; the server is taken
			// from hostsDnsList at loadCounter minus one, after DnsServerTimeout has run.
			dnsLookupLastAttempt = 0;
			dnsLookupAttempts = 0;
			LogTracker.Log("Timeout on DNS, starting lookup again YOLO");

			PrirarixNetworkManager.Instance.DnsServerTimeout();
			startDnsLookup(BuildConfig.hostsDnsList[(PrirarixNetworkManager.Instance.loadCounter - 1)]);
		}

		if(0f < loadBalancerDelay)
		{
			LogTracker.Log($"loadBalanced wait: {loadBalancerDelay}");
			// Clamped at zero, e.g. 0.3 left with 0.5 elapsed gives 0. The float.MinValue set on
			// completion fails the check above, so it stays put.
			loadBalancerDelay = Mathf.Max(0f, (loadBalancerDelay - elapsedSeconds));
		}
	}

	/// <summary>
	/// overrideDns takes precedence whenever it is non-null.
	/// </summary>
	public string getHostDns()
	{
		if(null != overrideDns)
		{
			return overrideDns;
		}
		return originalDns;
	}

	public int getHostPort()
	{
		return (int)port;
	}

	public void applicationResumed()
	{

	}

	/// <summary>
	/// Only resets sweep timing and the four reply counters; no routine is started here.
	/// </summary>
	public void startCheckingLoadBalancer()
	{
		pingSweepElapsedMillis = 0;
		lastPingsReceived = 0;

		countLoadBalancerReplysUdpAltPort = 0;
		countLoadBalancerReplysUdp = 0;
		countLoadBalancerReplysTcpAltPort = 0;
		countLoadBalancerReplysTcp = 0;

	}

	public void stopCheckingLoadBalancer()
	{

	}


	/// <summary>
	/// Expected on the main thread; on another thread it only logs an error and carries on.
	/// </summary>
	public void handleDnsLookup(DNSLookup.Lookup lookup)
	{
		if (System.Threading.Thread.CurrentThread != PrirarixNetworkManager.Instance.mainThread)
			LogTracker.LogError("handleDnsLookup() wrong thread!!");

		// Clearing the lookup stops Update's five-second retry.
		dnsLookup = null;

		LogTracker.Log("DNS result " + (DateTime.Now.Ticks / 10000));
		ConnectionInfoTracker.MarkStart(ConnectionInfoTracker.TimedEvent.DnsLookup, NetworkInterface.Instance.networkInstanceIndex);


		// Once attempts reach the number of configured DNS servers, gateways are rebuilt from the
		// last stored port and version.
		if(dnsLookupAttempts >= BuildConfig.hostsDnsList.Length)
		{
			LogTracker.Log("DNS lookup giving up on nth dns server");
			addGatewaysFromDnsReply((int)port, networkVersion, false, true);
		}


		// A good reply resets the attempt count and rebuilds from the reply's port, version and
		// test flag.
		if(!lookup.hasError)
		{
			dnsLookupAttempts = 0;
			addGatewaysFromDnsReply((int)lookup.port, lookup.version, lookup.test, true);
		}
		else
		{
			LogTracker.LogError("DNS lookup has error!");
		}

		ConnectionInfoTracker.MarkEnd(ConnectionInfoTracker.TimedEvent.DnsLookup, NetworkInterface.Instance.networkInstanceIndex);
	}

	public void startDnsLookup(string dns, bool isTestGateway = false)
	{
		// The stamp that Update measures its five-second timeout from.
		dnsLookupLastAttempt = (DateTime.Now.Ticks);

		LogTracker.Log(string.Concat("DNS start ", (DateTime.Now.Ticks / 10000)) + " -> " + dns + " Server index: " + PrirarixNetworkManager.Instance.loadCounter);
		ConnectionInfoTracker.MarkStart(ConnectionInfoTracker.TimedEvent.DnsLookup, NetworkInterface.Instance.networkInstanceIndex);

		// The test path passes port 80 and the client version; the normal path uses the
		// constructor defaults.
		if(isTestGateway)
		{
			dnsLookup = new DNSLookup(dns, Principal.sNetwork_ConfigMessage.uniqueId, 80, PrirarixNetwork.ClientVersion, 500);
		}
		else
		{
			dnsLookup = new DNSLookup(dns, Principal.sNetwork_ConfigMessage.uniqueId);
		}
	}


#region load balancer
	/// <summary>
	/// Each reply replaces listGateways with a port-filtered copy of the received list, marks the
	/// matching routine complete and may declare balancing done.
	/// </summary>
	public void callback_loadbalancer(List<Gateway> list, LoadBalancerConnection.Connection con)
	{
		var result = String.Join(",",
			list.Select(g => 
			$"{nameof(Gateway.ip4)}={g.ip4},{nameof(Gateway.ip6)}={g.ip6},{nameof(Gateway.port4)}={g.port4},{nameof(Gateway.port6)}={g.port6},{nameof(Gateway.version)}={g.version},{nameof(Gateway.minVersion)}={g.minVersion},{nameof(Gateway.usage)}={g.usage},{nameof(Gateway.pingTicks)}={g.pingTicks}"));

		LogTracker.Log("loadBalancer sweep -> " + result);

		// Alternate mode holds while any alternate UDP port is listed.
		bool isAlternateMode = this.listAlternateUdpPorts.Count > 0;

		// In non-production, non-alternate builds, a first entry with port4 7777 keeps every entry
		// regardless of port.
		bool is443Mode = !isAlternateMode && !BuildConfig.IsProduction && list.Count > 0 && list[0].port4 == 7777;
		// Any entry whose ip4 equals the configured test server address also keeps every entry.
		bool isMainServerIpMode = (list.Count > 0 && list.Exists(g => g.ip4 == BuildConfig.testIpMainServerDns));

		if(con == LoadBalancerConnection.Connection.Udp)
		{
			if(isAlternateMode)
			{
				//alternate port udp
				countLoadBalancerReplysUdpAltPort++;

				loadBalancerRoutineUdpAlternative.SetElapsed(true);
				loadBalancerRoutineUdpAlternative.routineComplete = true;
				loadBalancerRoutineUdpAlternative.routineStarted = false;

				// Marking the UDP ping routine started stops startCheckingPings from spawning a
				// UDP ping thread.
				pingRoutineUdp.routineStarted = true;

				lock(lock_listGateways)
				{
					// Keeps only gateways whose port4 is an alternate port; e.g. alternates {5000}
					// with replies on 5000 and 7777 keep just 5000.
					listGateways.Clear();

					foreach (var a in list)
						if(isPortAlternateUdp(a.port4))
							listGateways.Add(a);
				}
			}
			else
			{
				//main port udp
				countLoadBalancerReplysUdp++;

				loadBalancerRoutineUdp.SetElapsed(true);
				loadBalancerRoutineUdp.routineComplete = true;
				loadBalancerRoutineUdp.routineStarted = false;

				lock(lock_listGateways)
				{
					listGateways.Clear();

					// Kept when either mode flag holds or port4 or port6 equals the main port.
					foreach (var a in list)
						if(is443Mode || (isMainServerIpMode || a.port4 == port || a.port6 == port || isAlternateMode))
							listGateways.Add(a);
				}
			}
		}


		// An alternate TCP reply only counts and completes its routine; the gateway list is left
		// alone.
		if(con == LoadBalancerConnection.Connection.Tcp)
		{
			if(isAlternateMode)
			{
				//alternate port tcp
				countLoadBalancerReplysTcpAltPort++;

				loadBalancerRoutineTcpAlternative.SetElapsed(true);
				loadBalancerRoutineTcpAlternative.routineComplete = true;
				loadBalancerRoutineTcpAlternative.routineStarted = false;
			}
			else
			{
				//main port tcp
				countLoadBalancerReplysTcp++;

				lock(lock_listGateways)
				{
					listGateways.Clear();

					foreach (var a in list)
						if(isAlternateMode || a.port4 == port || a.port6 == port)
							listGateways.Add(a);
				}
			}
		}

		// Completion is counted only outside alternate mode, for a route whose main load balancer
		// routine is not running.
		if(!isAlternateMode && ((loadBalancerRoutineUdp.routineStarted == false && con == LoadBalancerConnection.Connection.Udp) || (loadBalancerRoutineTcp.routineStarted == false && con == LoadBalancerConnection.Connection.Tcp)))
		{
			loadBalancerDone++;
			LogTracker.Log("--- loadBalancerDone -> start ping routine? " + loadBalancerDone);

			bool error = true;

			// && binds tighter than ||, so error clears with two or more replies and a non-empty
			// list, or on a TCP reply whose ping routine is idle or failed.
			if(loadBalancerDone >= 2 && list != null && list.Count > 0
			|| loadBalancerRoutineTcp.routineStarted == false && con == LoadBalancerConnection.Connection.Tcp
				&& (pingRoutineTcp.routineStarted == false || pingRoutineTcp.routineError == true))
			{
				error = false;
			}

			// A TCP reply keeps error set while either alternate routine has started and not
			// completed.
			if(con == LoadBalancerConnection.Connection.Tcp)
			{
				if(loadBalancerRoutineUdpAlternative.routineStarted && !loadBalancerRoutineUdpAlternative.routineComplete)
				{
					error = true;
					LogTracker.Log("Waiting loadBalancerRoutineUdpAlternative");
				}

				if(loadBalancerRoutineTcpAlternative.routineStarted && !loadBalancerRoutineTcpAlternative.routineComplete)
				{
					error = true;
					LogTracker.Log("Waiting loadBalancerRoutineTcpAlternative");
				}
			}

			if(loadBalancerDone >= 2 && error == false)
			{
				LogTracker.Log($"--- result: Got {listAlternateUdpPorts.Count}");
				foreach(var a in listAlternateUdpPorts)
					LogTracker.Log($"* port: {a}");
  
				if(listAlternateUdpPorts.Count == 0) {
					LogTracker.Log($"--- Gateways: {listGateways.Count}");
					foreach(var gateway in listGateways) {
						LogTracker.Log($"* gateway port4: {gateway.port4}");
					}
				}

				// Only without alternate ports is balancing marked handled and the delay parked at
				// float.MinValue.
				if(listAlternateUdpPorts.Count == 0)
				{
					loadBalancerDoneHandled = true;
					loadBalancerHandled = true;
					loadBalancerDelay = float.MinValue;
				}
			}
		}
	}

	/// <summary>
	/// Clears sweep progress and pending events so the next sweep starts at round one.
	/// </summary>
	private void resetPingStatus()
	{
		LogTracker.Log("######### RESET PING STATUS ##########");
		pingSweepElapsedMillis = 0;
		lastPingsReceived = 0;
		listEvents.Clear();
		firstPingReceivedEventFired = false;
	}

	/// <summary>
	/// The started flag is set before each thread is created, so a second call does not start
	/// another thread for the same routine.
	/// </summary>
	private void startCheckingPings()
	{
		LogTracker.Log("######### START CHECKING PINGS...");
		resetPingStatus();

		if(pingRoutineUdp.routineStarted == false)
		{
			pingRoutineUdp.routineStarted = true;
			(new Thread(LoadBalancerRoutine(pingRoutineUdp).TurnToEventualFunc())).Start();
		}

		if(pingRoutineTcp.routineStarted == false)
		{
			pingRoutineTcp.routineStarted = true;
			(new Thread(LoadBalancerRoutine(pingRoutineTcp).TurnToEventualFunc())).Start();
		}
	}


	/// <summary>
	/// A routine not yet started runs one checkLoadbalancer sweep, then yields 0 until its elapsed
	/// flag is set; one already started only logs and ends.
	/// </summary>
	private IEnumerator<int> LoadBalancerRoutine(LoadBalancerRoutineData routineData)
	{
		LogTracker.Log("############### LoadBalancerRoutine STARTS " + routineData.con + "  started: " + routineData.started);

		routineData.Log($"* LoadBalancerRoutine started: {routineData.started}");

		if(routineData.started == false)
		{
			routineData.started = true;

			LogTracker.Log("############### LoadBalancerRoutine - some gateways already...Its ok. "
			+ listGateways.Count);

			{
				checkLoadbalancer();
			}

			// A negative start delay marks the routine elapsed at once, so the wait loop ends on
			// its first check.
			if(routineData.shallStartinMillis < 0)
			{
				routineData.SetElapsed();
			}

			while (!routineData.GetElapsed())
			{	
				yield return 0;
			}

			routineData.started = false;
			LogTracker.Log($"############### LoadBalancerRoutine COMPLETE {routineData.con}");
		}

		routineData.Log("LoadBalancerRoutine end");
	}


	/// <summary>
	/// Each call is one sweep round; the round number comes from pingSweepElapsedMillis.
	/// </summary>
	private void checkLoadbalancer()
	{
		LogTracker.Log($" * checkLoadbalancer:");

		// The first round zeroes every pingTicks so only replies from this sweep count.
		if (pingSweepElapsedMillis == 0)
		{
			lock (lock_listGateways)
			{
				int totalCount = listGateways.Count;
				LogTracker.Log("Round 1 sweeping pings. :_________" + nameof(GatewayList.Gateway.pingTicks)+" = 0  total: " + totalCount);

				if (totalCount > 0)
				{
					for (int i = 0; i < totalCount; i++)
					{
						listGateways[i].pingTicks = 0;
					}
				}
			}
		}

		// Timeout grows per wave; e.g. 2000 base, 100 extra and pingCounter 3 give 2300 ms.
		if (pingSweepElapsedMillis >=
			(Networking.PrirarixNetwork.pingSweepTimeoutMillis + (Networking.PrirarixNetwork.Instance.pingExtraMillisPerWave * Networking.PrirarixNetwork.Instance.pingCounter)))
		{
			LogTracker.Log("elapsed = true now !!!");
			pingRoutineUdp.SetElapsed();
			pingRoutineTcp.SetElapsed();
		}


		int playerIndex = Networking.PrirarixNetwork.Instance.mPlayerID;
		int sentCounter = Networking.PrirarixNetwork.Instance.networkTransform.sendStandardMessageCounter;
		string recentListing = "{";
		lock (lock_listGateways)
		{
			// Each gateway gets five ping rounds per call, seven on the first.
			int requests = 5;
			if(pingSweepElapsedMillis == 0)
			{
				//try to get new replies faster
				requests = 7;
			}

			for (int k = 0; k < requests; k++)
			{
				for(int i = 0; i < listGateways.Count; i++)
				{
					GatewayList.Gateway gateway = listGateways[i];
					// Entries with no address at all are skipped.
					if(gateway == null || (gateway.ip4 == null && gateway.ip6 == null))
					{
						LogTracker.Log($"gateway null do nothing {i}");
						continue;
					}

					if(gateway.ip4 != null)
					{

						// This continue also skips the gateway's ip6 address.
						if (gateway.port4 <= 0)
						{
							LogTracker.Log("gateway.port4 less zero: " + i);
							continue;
						}

						// A non-literal address is resolved through dnsLookupPool, tagged with
						// gateway index i and the player index, instead of being pinged now.
						if(!PrirarixNetwork.isValidIpAddress(gateway.ip4))
						{
							LogTracker.Log($"ipAddress null {i} -> {gateway.ip4}");

							DNSLookup lookupPing = new DNSLookup(gateway.ip4, Principal.sNetwork_ConfigMessage.uniqueId, bufferLength: 15, ++sentCounter);
							lookupPing.listenerIndex = i;
							lookupPing.listenerPlayerIndex = playerIndex;

							// lookup is checking for "isValidIpAddress()" itself
							PrirarixNetwork.Instance.dnsLookupPool.startLookup(lookupPing);
						}
						else
						{
							LoadBalancerHostData loadBalancerHostData = new LoadBalancerHostData(gateway.ip4, gateway.port4, i, playerIndex);

							// A result of -2 skips this address; any other value is passed to each
							// ping built below.
							int timeGadget = LoadBalancerHostDataPool.Add(loadBalancerHostData);
							if (timeGadget == -2)
								continue;

							recentListing += "  Port: " + gateway.port4 + ". " + gateway.ip4 + " , ";

							//normal udp
							if (loadBalancer != null && gateway != null && gateway.ip4 != null)
							{
								// The UDP ping is sent only while a loadBalancer connection
								// exists.
								LoadBalancerPing lbPingUdp = new LoadBalancerPing(loadBalancerHostData, gateway.port4, timeGadget);

								PrirarixNetwork.Instance.doLoadBalancer(lbPingUdp);
							}

							//normal tcp
							List<int> portsList = new List<int>();
							if (this.port > 80)
							{
								portsList.Add(80);
							}

							if (!listAlternateUdpPorts.Contains(0))
							{
								foreach (int gatewayPortAlternateUdps in listAlternateUdpPorts)
								{
									int pp = gatewayPortAlternateUdps;
									if (pp > 0 && !portsList.Contains(pp))
									{
										portsList.Add(pp);
									}
								}
							}
							if (!portsList.Contains(GatewayList.alternatePortTcp))
							{
								portsList.Add(GatewayList.alternatePortTcp);
							}

							foreach(int port in portsList)
							{
								LoadBalancerPing lbPingTcp = new LoadBalancerPing(loadBalancerHostData, null, port, timeGadget);
								PrirarixNetwork.Instance.doLoadBalancerTcp(lbPingTcp);
							}
						}
					}

					// The ip6 path builds the same pings but adds no alternate ports, so port 7777
					// gives 80 and 443.
					if(gateway.ip6 != null)
					{
						if (gateway.port6 <= 0)
						{
							LogTracker.Log("gateway.port6 less zero: " + i);
							continue;
						}

						if(!PrirarixNetwork.isValidIpAddress(gateway.ip6))
						{
							LogTracker.Log($"ipAddress null {i} -> {gateway.ip6}");

							DNSLookup lookupPing = new DNSLookup(gateway.ip6, Principal.sNetwork_ConfigMessage.uniqueId, bufferLength: 15, ++sentCounter);
							lookupPing.listenerIndex = i;
							lookupPing.listenerPlayerIndex = playerIndex;

							// lookup is checking for "isValidIpAddress()" itself
							PrirarixNetwork.Instance.dnsLookupPool.startLookup(lookupPing);
						}
						else
						{
							LoadBalancerHostData loadBalancerHostData = new LoadBalancerHostData(gateway.ip6, gateway.port6, i, playerIndex);

							int timeGadget = LoadBalancerHostDataPool.Add(loadBalancerHostData);
							if (timeGadget == -2)
								continue;

							recentListing += "  Port: " + gateway.port6 + ". " + gateway.ip6 + " , ";

							//normal udp
							if (loadBalancer != null && gateway != null && gateway.port6 != 0)
							{
								LoadBalancerPing lbPingUdp = new LoadBalancerPing(loadBalancerHostData, gateway.port6, timeGadget);

								PrirarixNetwork.Instance.doLoadBalancer(lbPingUdp);
							}

							//normal tcp
							List<int> portsList = new List<int>();
							if (this.port > 80)
							{
								portsList.Add(80);
							}

							if (!portsList.Contains(GatewayList.alternatePortTcp))
							{
								portsList.Add(GatewayList.alternatePortTcp);
							}

							foreach(int port in portsList)
							{
								LoadBalancerPing lbPingTcp = new LoadBalancerPing(loadBalancerHostData, null, port, timeGadget);
								PrirarixNetwork.Instance.doLoadBalancerTcp(lbPingTcp);
							}
						}
					}
				}
			}
		}

		LogTracker.Log("Round " + (Networking.PrirarixNetwork.Instance.pingCounter + 1)
			+ "/" + Networking.PrirarixNetwork.pingSweepTimeoutMillis 
			+ "/add" + Networking.PrirarixNetwork.Instance.pingExtraMillisPerWave * Networking.PrirarixNetwork.Instance.pingCounter
			+ "  - Sending pings pings. M:playerIndex "+ playerIndex +" IP4: " + (recentListing + "}").Replace("Port:", ":")
			+ "  Port: " + this.port
			+ "  TotalPings: " + PrirarixNetworkManager.Instance.allPingsCounter);

		// Each round adds the standard interval plus the per-wave extra, so the timeout check
		// above is eventually met.
		pingSweepElapsedMillis += Networking.PrirarixNetwork.standardPingIntervalMillis + Networking.PrirarixNetwork.Instance.pingExtraMillisPerWave;
	}
#endregion

	/// <summary>
	/// An entry with matching ip4 is replaced in place; otherwise the gateway goes to the front.
	/// Afterwards listGateways loses its last entry whenever it holds more than five.
	/// </summary>
	private void InsertOrAddDnsReplyGatewayToList(GatewayList.Gateway gateway, List<GatewayList.Gateway> list)
	{
		int indexFromCurrent = -1;

		for(int i = 0; i < list.Count; i++)
		{
			if(list[i].ip4 == gateway.ip4)
			{
				indexFromCurrent = i;
				break;
			}
		}

		if(indexFromCurrent != -1)
		{
			list[indexFromCurrent] = gateway;
		}
		else
		{
			list.Insert(0, gateway);
		}

		if(listGateways.Count > 5)
		{
			listGateways.RemoveAt(listGateways.Count - 1);
		}
	}

	/// <summary>
	/// Stores the reply's port and version for later port filtering and for handleDnsLookup's
	/// fallback.
	/// </summary>
	private void addGatewaysFromDnsReply(int port, short version, bool isTestGateway, bool debug)
	{
		if(debug)
		{
			debugGatewayList();
		}

		this.networkVersion = version;
		this.port = (ushort)port;

		bool sweepNeeded = false;

		// With this build flag a fixed debug gateway is appended and the clear and ping steps
		// below are skipped.
		if(BuildConfig.useDebugGatewayListception)
		{
			lock(lock_listGateways)
			{
				var gFake = new GatewayList.Gateway();
				gFake.ip4 = "999.99.9.5";
				gFake.port4 = 7777;
				gFake.version = 6;
				listGateways.Add(gFake);

				sweepNeeded = true;
			}
		}

		if(!sweepNeeded)
		{
			// The test gateway is merged in and the method returns without resetting pings or
			// clearing the list.
			if(isTestGateway)
			{
				InsertOrAddDnsReplyGatewayToList(testGateway, listGateways);

				testGatewayProgress = TestGatewayProgress.Done;

				//clean up
				testGateway = null;
				return;
			}

			// Resets ping state and the done counter, then empties the list; callback_loadbalancer
			// refills it once pings are answered.
			resetPingStatus();

			loadBalancerDone = 0;
			loadBalancerDoneHandled = false;


			lock(lock_listGateways)
			{
				listGateways.Clear();
			}

			NetworkInterface.Instance.servers = 1;

			startCheckingPings();
		}
	}



	/// <summary>
	/// Returns the first gateway whose ports match no tried entry; a tried entry matching either
	/// port4 or port6 excludes it. Returns null when every gateway is excluded or the list is
	/// empty.
	/// </summary>
	public Gateway getNextGateway(int version, [System.Runtime.InteropServices.Optional]List<Gateway> triedList)
	{
		lock(lock_listGateways)
		{
			LogTracker.Log(">>> getNextGateway NEXT IN LIST TOTAL: " + listGateways.Count + "   current time: " + DateTime.UtcNow);

			foreach(var gateway in listGateways)
			{
				LogTracker.Log(">>> PORT CHECK: | 4: " + gateway.port4 + " | 6: " + gateway.port6 + " == " + port);

				bool found = false;

				if(triedList != null)
				{
					foreach(var tried in triedList)
					{
						if(tried.port4 == gateway.port4 || tried.port6 == gateway.port6)
						{
							LogTracker.Log(">>> Tried port found - not trying again");
							found = true;
							break;
						}
					}
				}

				// Runs for every gateway examined, skipped ones included, before the tried check.
				ConnectionInfoFixed.setServerProps(gateway);
				LogTracker.Log("server udp: " + NetworkInterface.serverIpUdp);
				LogTracker.Log("server tcp: " + NetworkInterface.serverIpTcp);

				if(found == false)
				{
					return gateway;
				}
			}
		}
		LogTracker.Log(">>> getNextGateway returning null");
		return null;
	}

	/// <summary>
	/// True at the first gateway with version checking off, version 0, or at least the recommended
	/// version; an empty list gives false.
	/// </summary>
	public bool gotGatewayWithRightVersion()
	{
		lock(lock_listGateways)
		{
			for(int i = 0; i < listGateways.Count; i++)
			{
				GatewayList.Gateway gateway = listGateways[i];

				if(gateway.minVersion == NetworkConstants.NETWORK_VERSION_CHECK_OFF || gateway.version == 0)
				{
					return true;
				}
				else if(gateway.version >= NetworkConstants.NETWORK_RECOMMENDED_SERVER_VERSION)
				{
					return true;
				}
			}
		}
		return false;
	}


	/// <summary>
	/// Moves gateways with a measured ping toward the front, keeping their relative order.
	/// </summary>
	private void checkNeedToSortGatewayList()
	{
		lock(lock_listGateways)
		{
			int insertIndex = 0;
			for(int i = 0; i < listGateways.Count; i++)
			{
				Gateway gateway = listGateways[i];

				if(gateway.pingTicks != 0)
				{
					listGateways.RemoveAt(i);

					listGateways.Insert(insertIndex, gateway);
					insertIndex++;
				}
			}
		}
	}

	/// <summary>
	/// Returns the index of the first gateway with a positive ping after sorting, or -1 when none
	/// has one.
	/// </summary>
	private int sortGatewayListByPing()
	{
		listGateways.Sort(compareFuncPing);

		for(int i = 0; i < listGateways.Count; i++)
		{
			if(listGateways[i].pingTicks > 0)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Unmeasured entries sort last and measured ones ascend; e.g. pings 0, 30, 10 sort to 10, 30,
	/// 0.
	/// </summary>
	private int compareFuncPing(GatewayList.Gateway gw1, GatewayList.Gateway gw2)
	{
		if(gw1.pingTicks == 0)
		{
			return gw2.pingTicks == 0 ? 0 : 1;
		}
		else if(gw2.pingTicks == 0)
		{
			return -1;
		}

		return gw1.pingTicks.CompareTo(gw2.pingTicks);
	}

	/// <summary>
	/// False whenever no alternate ports are listed.
	/// </summary>
	public bool isPortAlternateUdp(int port)
	{
		if(this.listAlternateUdpPorts.Count > 0)
		{
			foreach(int alternatePortUdp in this.listAlternateUdpPorts)
			{
				if(port == alternatePortUdp)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void debugGatewayList()
	{
	}
}
