/*
 * Inserts one ghost record: _writeValues binds the ten fields of ghostData to the ten placeholders
 * in the column order of statement, and no rows are read back.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x2000478")]
	public class CreateGhostData : DatabaseBase.Job
	{
		/// <summary>
		/// With OR IGNORE, SQLite skips a row that would break a table constraint instead of
		/// raising an error.
		/// </summary>
		[Token(Token = "0x4002B76")]
		public const string statement = "INSERT OR IGNORE INTO GhostData (multiplayerVersion,arenaId,qualifierId,spot,timestamp, score,distance,characterId,runId,rawData) VALUES (?,?,?,?,?, ?,?,?,?,?);";

		[Token(Token = "0x4002B77")]
		[FieldOffset(Offset = "0x48")]
		public ReadGhostData.GhostData ghostData;

		[Token(Token = "0x6001BC9")]
		[Address(RVA = "0xA05C68", Offset = "0xA05C68", VA = "0xA05C68", Slot = "4")]
		public override string getStatement()
		{
			return statement;
		}

		[Token(Token = "0x6001BCA")]
		[Address(RVA = "0xA05CAC", Offset = "0xA05CAC", VA = "0xA05CAC", Slot = "5")]
		protected override void _readValues()
		{
		}

		[Token(Token = "0x6001BCB")]
		[Address(RVA = "0xA05CB0", Offset = "0xA05CB0", VA = "0xA05CB0", Slot = "6")]
		protected override void _writeValues()
		{
			// ghostData must be set before the job runs; a null value throws
			// NullReferenceException here.
			cmd.BindParameterValue(0, ghostData.multiplayerVersion);
			cmd.BindParameterValue(1, ghostData.arenaId);
			cmd.BindParameterValue(2, ghostData.qualifierId);
			cmd.BindParameterValue(3, ghostData.spot);
			cmd.BindParameterValue(4, ghostData.timestamp);
			cmd.BindParameterValue(5, ghostData.score);
			cmd.BindParameterValue(6, ghostData.distance);
			cmd.BindParameterValue(7, ghostData.characterId);
			cmd.BindParameterValue(8, ghostData.runId);
			// A missing rawData wrapper binds null instead of throwing.
			cmd.BindParameterValue(9, ghostData.rawData != null ? ghostData.rawData.data : null);
		}
	}
}
