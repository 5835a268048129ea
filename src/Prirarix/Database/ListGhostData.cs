/*
 * Finds up to maxCount ghost records for one arena, spot and qualifier whose distance lies in an
 * inclusive range, returning only each row's rowid and distance. _writeValues binds the five
 * filters and resets results, and _readValues appends one GhostDataSmallInfo per row.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x200047D")]
	public class ListGhostData : DatabaseBase.Job
	{
		[Token(Token = "0x200047E")]
		public struct GhostDataSmallInfo
		{
			/// <summary>
			/// rowid identifies the row for ReadGhostData or DeleteGhostData.DeleteOne.
			/// </summary>
			[Token(Token = "0x4002B94")]
			[FieldOffset(Offset = "0x0")]
			public long rowid;

			[Token(Token = "0x4002B95")]
			[FieldOffset(Offset = "0x8")]
			public int distance;

			[Token(Token = "0x6001BDE")]
			[Address(RVA = "0x9F2898", Offset = "0x9F2898", VA = "0x9F2898")]
			public GhostDataSmallInfo(long rowid, int distance)
			{
				this.rowid = rowid;
				this.distance = distance;
			}
		}

		/// <summary>
		/// Ends at LIMIT so that getStatement can append the count as text.
		/// </summary>
		[Token(Token = "0x4002B8C")]
		public const string statement = "SELECT rowid, distance FROM GhostData WHERE arenaId = ? AND spot = ? AND qualifierId = ? AND distance >= ? AND distance <= ? LIMIT ";

		[Token(Token = "0x4002B8D")]
		[FieldOffset(Offset = "0x44")]
		public int arenaId;

		[Token(Token = "0x4002B8E")]
		[FieldOffset(Offset = "0x48")]
		public int spot;

		[Token(Token = "0x4002B8F")]
		[FieldOffset(Offset = "0x4C")]
		public int qualifierId;

		/// <summary>
		/// minDistance and maxDistance are both inclusive, per the &gt;= and &lt;= tests.
		/// </summary>
		[Token(Token = "0x4002B90")]
		[FieldOffset(Offset = "0x50")]
		public int minDistance;

		[Token(Token = "0x4002B91")]
		[FieldOffset(Offset = "0x54")]
		public int maxDistance;

		/// <summary>
		/// Written into the SQL as digits rather than bound as a parameter: 20 gives "LIMIT 20;".
		/// SQLite treats a negative limit as no limit.
		/// </summary>
		[Token(Token = "0x4002B92")]
		[FieldOffset(Offset = "0x58")]
		public int maxCount;

		[Token(Token = "0x4002B93")]
		[FieldOffset(Offset = "0x60")]
		public List<ListGhostData.GhostDataSmallInfo> results;

		[Token(Token = "0x6001BDA")]
		[Address(RVA = "0xCEBF40", Offset = "0xCEBF40", VA = "0xCEBF40", Slot = "4")]
		public ListGhostData()
		{
			read = READ;
		}

		public override string getStatement()
		{
			return statement + maxCount + ";";
		}

		[Token(Token = "0x6001BDB")]
		[Address(RVA = "0xCEBFB8", Offset = "0xCEBFB8", VA = "0xCEBFB8", Slot = "5")]
		protected override void _readValues()
		{
			while (parser.Read())
				results.Add(new GhostDataSmallInfo(parser.GetInt64(0), parser.GetInt32(1)));
		}

		[Token(Token = "0x6001BDC")]
		[Address(RVA = "0xCEC050", Offset = "0xCEC050", VA = "0xCEC050", Slot = "6")]
		protected override void _writeValues()
		{
			results = new List<GhostDataSmallInfo>();
			cmd.BindParameterValue(0, arenaId);
			cmd.BindParameterValue(1, spot);
			cmd.BindParameterValue(2, qualifierId);
			cmd.BindParameterValue(3, minDistance);
			cmd.BindParameterValue(4, maxDistance);
		}
	}
}
