/*
 * Counts GhostData rows per spot for one arena and qualifier. _writeValues binds the two ids and
 * creates an empty spots list, the combined statement groups by spot, and _readValues appends one
 * SpotCount per result row. The list is recreated on every write, so it holds only the latest
 * run's results.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x200047B")]
	public class CountGhostData : DatabaseBase.Job
	{
		[Token(Token = "0x200047C")]
		public struct SpotCount
		{
			[Token(Token = "0x4002B8A")]
			[FieldOffset(Offset = "0x0")]
			public int spot;

			[Token(Token = "0x4002B8B")]
			[FieldOffset(Offset = "0x4")]
			public int count;

			[Token(Token = "0x6001BD9")]
			[Address(RVA = "0x926BAC", Offset = "0x926BAC", VA = "0x926BAC")]
			public SpotCount(int spot, int count)
			{
				this.spot = spot;
				this.count = count;
			}
		}

		/// <summary>
		/// The GROUP BY makes each result row one distinct spot with the number of matching rows
		/// for it.
		/// </summary>
		[Token(Token = "0x4002B84")]
		public const string statementStart = "SELECT spot, COUNT(spot) FROM GhostData WHERE arenaId = ? AND qualifierId = ? ";

		[Token(Token = "0x4002B85")]
		public const string statementEnd = " GROUP BY spot;";

		[Token(Token = "0x4002B86")]
		[FieldOffset(Offset = "0x44")]
		public int raceId;

		[Token(Token = "0x4002B87")]
		[FieldOffset(Offset = "0x48")]
		public int locationId;

		[Token(Token = "0x4002B88")]
		[FieldOffset(Offset = "0x50")]
		public List<CountGhostData.SpotCount> spots;

		/// <summary>
		/// Inserted verbatim after the qualifierId test and before GROUP BY, so it has to continue
		/// the WHERE clause, for example by starting with AND, or be null or empty; a null value
		/// concatenates as nothing.
		/// </summary>
		[Token(Token = "0x4002B89")]
		[FieldOffset(Offset = "0x58")]
		public string extraWhereClause;

		[Token(Token = "0x6001BD5")]
		[Address(RVA = "0xA04730", Offset = "0xA04730", VA = "0xA04730", Slot = "4")]
		public CountGhostData()
		{
			read = READ;
		}

		public override string getStatement()
		{
			return statementStart + extraWhereClause + statementEnd;
		}

		[Token(Token = "0x6001BD6")]
		[Address(RVA = "0xA04798", Offset = "0xA04798", VA = "0xA04798", Slot = "5")]
		protected override void _readValues()
		{
			while (parser.Read())
				spots.Add(new SpotCount(parser.GetInt32(0), parser.GetInt32(1)));
		}

		[Token(Token = "0x6001BD7")]
		[Address(RVA = "0xA04830", Offset = "0xA04830", VA = "0xA04830", Slot = "6")]
		protected override void _writeValues()
		{
			spots = new List<SpotCount>();
			// raceId fills the arenaId placeholder and locationId fills the qualifierId
			// placeholder, in that positional order.
			cmd.BindParameterValue(0, raceId);
			cmd.BindParameterValue(1, locationId);
		}
	}
}
