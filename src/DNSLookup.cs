/*
 * Resolves a host name and records the addresses both on its Lookup and in the static shared
 * fields. threadFunc times the resolution, keeps the last IPv4 and IPv6 address plus lists of
 * every one, then sets the done flag. The getters read those fields under a lock on the host-name
 * string, and the static fields are guarded by dnsLookupLock.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Prirarix;

public class DNSLookup
{
	public static object dnsLookupLock = new object();

	/// <summary>
	/// There is no initializer here, so this list must be assigned before any lookup returns an
	/// IPv6 address.
	/// </summary>
	public static List<string> dnsLookupListIpv6;

	public static string dnsLookupIpv4;

	public static List<string> dnsLookupListIpv6TestGw;

	public static string dnsLookupIpv4TestGw;

	private List<DNSLookup.Lookup> listLookups;

	public class Lookup
	{
		public string getIP()
		{
			lock (this.dns)
			{
				return this.IPv4;
			}
		}

		public string getIPv6()
		{
			lock (this.dns)
			{
				return this.IPv6;
			}
		}

		public string getDns()
		{
			return this.dns;
		}

		public int getInstanceID()
		{
			return this.myInstanceID;
		}

		public long elapsed_ms()
		{
			long result;
			lock (this.dns)
			{
				// Ticks are 100 ns each, so a 25,000,000-tick span divides to 2500 ms.
				result = (this.ticksEnd - this.ticksStart) / 10000L;
			}
			return result;
		}

		public bool isDone()
		{
			return this.m_done;
		}

		private void threadFunc()
		{
			lock (this.dns)
			{
				this.ticksStart = DateTime.Now.Ticks;
			}
			try
			{
				IPAddress[] array = Dns.GetHostEntry(this.dns).AddressList;
				foreach (IPAddress ipaddress in array)
				{
					lock (this.dns)
					{
						if (ipaddress.AddressFamily == AddressFamily.InterNetworkV6)
						{
							this.IPv6 = ipaddress.ToString();
							this.listIpv6.Add(this.IPv6);
							lock (DNSLookup.dnsLookupLock)
							{
								// The shared IPv6 list grows with every lookup, but the shared
								// IPv4 string below is overwritten, so it keeps only the last
								// address written.
								DNSLookup.dnsLookupListIpv6.Add(this.IPv6);
							}
						}
						if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
						{
							this.IPv4 = ipaddress.ToString();
							this.listIpv4.Add(this.IPv4);
							lock (DNSLookup.dnsLookupLock)
							{
								DNSLookup.dnsLookupIpv4 = this.IPv4;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			// This runs even when resolution throws, so isDone turns true whether or not any
			// address was found.
			lock (this.dns)
			{
				this.ticksEnd = DateTime.Now.Ticks;
				this.m_done = true;
			}
		}

		private string dns;

		private string IPv4;

		private string IPv6;

		private long ticksStart;

		private long ticksEnd;

		private Thread m_thread;

		private bool m_done;

		private static int instanceID = 0;

		private int myInstanceID;

		public List<string> listIpv6 = new List<string>();

		public List<string> listIpv4 = new List<string>();

		public int port;

		public bool isTestGateway;
	}

	public enum DnsInfo
	{
		Dns,
		IPv4,
		IPv6
	}
}
