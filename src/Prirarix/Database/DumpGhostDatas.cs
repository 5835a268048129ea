/*
 * Reads every GhostData row into ghostDatas. _writeValues starts a new empty list, then
 * _readValues converts each result row with ReadGhostData.ReadRow.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x200047F")]
	public class DumpGhostDatas : DatabaseBase.Job
	{
		/// <summary>
		/// Column order must match ReadRow's indexes, 0 for multiplayerVersion through 9 for
		/// rawData. With no WHERE clause, the whole table is loaded into memory.
		/// </summary>
		[Token(Token = "0x4002B96")]
		public const string statement = "SELECT multiplayerVersion, arenaId, qualifierId, spot, timestamp, score, distance, characterId, runId, rawData FROM GhostData;";

		[Token(Token = "0x4002B97")]
		[FieldOffset(Offset = "0x48")]
		public List<ReadGhostData.GhostData> ghostDatas;

		[Token(Token = "0x6001BDF")]
		[Address(RVA = "0xA76588", Offset = "0xA76588", VA = "0xA76588", Slot = "4")]
		public DumpGhostDatas()
		{
			read = READ;
		}

		public override string getStatement()
		{
			return statement;
		}

		[Token(Token = "0x6001BE0")]
		[Address(RVA = "0xA765CC", Offset = "0xA765CC", VA = "0xA765CC", Slot = "5")]
		protected override void _readValues()
		{
			while (parser.Read())
				ghostDatas.Add(ReadGhostData.ReadRow(this));
		}

		[Token(Token = "0x6001BE1")]
		[Address(RVA = "0xA76708", Offset = "0xA76708", VA = "0xA76708", Slot = "6")]
		protected override void _writeValues()
		{
			ghostDatas = new List<ReadGhostData.GhostData>();
		}
	}
}
