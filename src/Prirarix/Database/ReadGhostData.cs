/*
 * Loads one ghost record by rowid: _writeValues binds rowid, and _readValues turns the first
 * result row, if any, into a GhostData through ReadRow. DumpGhostDatas uses ReadRow for its rows
 * too. GhostData is the serializable record that CreateGhostData writes, with the same ten fields.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x2000476")]
	public class ReadGhostData : DatabaseBase.Job
	{
		/// <summary>
		/// Fields mirror the ten GhostData columns; runId is the only 64-bit value and rawData
		/// wraps the blob bytes.
		/// </summary>
		[Token(Token = "0x2000477")]
		[Serializable]
		public class GhostData
		{
			[Token(Token = "0x4002B6C")]
			[FieldOffset(Offset = "0x10")]
			public int multiplayerVersion;

			[Token(Token = "0x4002B6D")]
			[FieldOffset(Offset = "0x14")]
			public int arenaId;

			[Token(Token = "0x4002B6E")]
			[FieldOffset(Offset = "0x18")]
			public int qualifierId;

			[Token(Token = "0x4002B6F")]
			[FieldOffset(Offset = "0x1C")]
			public int spot;

			[Token(Token = "0x4002B70")]
			[FieldOffset(Offset = "0x20")]
			public int timestamp;

			[Token(Token = "0x4002B71")]
			[FieldOffset(Offset = "0x24")]
			public int score;

			[Token(Token = "0x4002B72")]
			[FieldOffset(Offset = "0x28")]
			public int distance;

			[Token(Token = "0x4002B73")]
			[FieldOffset(Offset = "0x2C")]
			public int characterId;

			[Token(Token = "0x4002B74")]
			[FieldOffset(Offset = "0x30")]
			public long runId;

			[Token(Token = "0x4002B75")]
			[FieldOffset(Offset = "0x38")]
			[HugeArray]
			public HugeByteArray rawData;
		}

		[Token(Token = "0x4002B69")]
		public const string statement = "SELECT multiplayerVersion, arenaId, qualifierId, spot, timestamp, score, distance, characterId, runId, rawData FROM GhostData WHERE rowid = ? LIMIT 1;";

		[Token(Token = "0x4002B6A")]
		[FieldOffset(Offset = "0x48")]
		public long rowid;

		[Token(Token = "0x4002B6B")]
		[FieldOffset(Offset = "0x50")]
		public ReadGhostData.GhostData ghostData;

		[Token(Token = "0x6001BC3")]
		[Address(RVA = "0xA2F62C", Offset = "0xA2F62C", VA = "0xA2F62C", Slot = "4")]
		public ReadGhostData()
		{
			read = READ;
		}

		public override string getStatement()
		{
			return statement;
		}

		[Token(Token = "0x6001BC4")]
		[Address(RVA = "0xA2F670", Offset = "0xA2F670", VA = "0xA2F670", Slot = "5")]
		protected override void _readValues()
		{
			// When no row matches, ghostData is left as it was (null unless set earlier), so
			// callers must check it.
			if (parser.Read())
				ghostData = ReadRow(this);
		}

		[Token(Token = "0x6001BC5")]
		[Address(RVA = "0xA2F794", Offset = "0xA2F794", VA = "0xA2F794", Slot = "6")]
		protected override void _writeValues()
		{
			cmd.BindParameterValue(0, rowid);
		}

		/// <summary>
		/// Reads the current row in the column order of statement.
		/// </summary>
		public static GhostData ReadRow(DatabaseBase.Job job)
		{
			// Indexes 0 to 9 follow the SELECT order, so a changed column list in statement or
			// DumpGhostDatas.statement has to be matched here. rawData is always a new wrapper
			// around whatever GetBytes returns.
			return new GhostData
			{
				multiplayerVersion = job.GetInt32(0),
				arenaId = job.GetInt32(1),
				qualifierId = job.GetInt32(2),
				spot = job.GetInt32(3),
				timestamp = job.GetInt32(4),
				score = job.GetInt32(5),
				distance = job.GetInt32(6),
				characterId = job.GetInt32(7),
				runId = job.GetInt64(8),
				rawData = new HugeByteArray { data = job.GetBytes(9) }
			};
		}
	}
}
