/*
 * Builds one of four DELETE jobs through static factories. The private constructor records the
 * kind and a single long argument, getStatement picks the SQL text by kind, and _writeValues binds
 * that argument in the form each statement needs. rowid therefore holds a row id, a run id or a
 * version, depending on the kind.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x2000479")]
	public class DeleteGhostData : DatabaseBase.Job
	{
		[Token(Token = "0x200047A")]
		private enum Type
		{
			[Token(Token = "0x4002B7F")]
			DeleteOne,
			[Token(Token = "0x4002B80")]
			DeleteOneRunId,
			[Token(Token = "0x4002B81")]
			DeleteAll,
			[Token(Token = "0x4002B82")]
			DeleteSeeds,
			/// <summary>
			/// No factory produces MAX; getStatement's default case would map it to the seeds
			/// statement.
			/// </summary>
			[Token(Token = "0x4002B83")]
			MAX
		}

		[Token(Token = "0x4002B78")]
		public const string statementDeleteOne = "DELETE FROM GhostData WHERE rowid = ?;";

		[Token(Token = "0x4002B79")]
		public const string statementDeleteOneRunId = "DELETE FROM GhostData WHERE runId = ?;";

		/// <summary>
		/// Rows at version 0 are always deleted. With excluded version 5, rows at 3 or 0 go and
		/// rows at 5 stay; passing 0 deletes every row.
		/// </summary>
		[Token(Token = "0x4002B7A")]
		public const string statementDeleteAll = "DELETE FROM GhostData WHERE multiplayerVersion != ? OR multiplayerVersion = 0;";

		/// <summary>
		/// Deletes every row whose runId is zero or negative and takes no parameter.
		/// </summary>
		[Token(Token = "0x4002B7B")]
		public const string statementDeleteSeeds = "DELETE FROM GhostData WHERE runId <= 0;";

		[Token(Token = "0x4002B7C")]
		[FieldOffset(Offset = "0x44")]
		private readonly DeleteGhostData.Type type;

		[Token(Token = "0x4002B7D")]
		[FieldOffset(Offset = "0x48")]
		public readonly long rowid;

		[Token(Token = "0x6001BCD")]
		[Address(RVA = "0xA735B0", Offset = "0xA735B0", VA = "0xA735B0", Slot = "4")]
		private DeleteGhostData(DeleteGhostData.Type type, long rowid)
		{
			this.type = type;
			this.rowid = rowid;
		}

		public override string getStatement()
		{
			switch (type)
			{
			case Type.DeleteOne:
				return statementDeleteOne;
			case Type.DeleteOneRunId:
				return statementDeleteOneRunId;
			case Type.DeleteAll:
				return statementDeleteAll;
			default:
				return statementDeleteSeeds;
			}
		}

		[Token(Token = "0x6001BCE")]
		[Address(RVA = "0xA73638", Offset = "0xA73638", VA = "0xA73638", Slot = "5")]
		protected override void _readValues()
		{
		}

		[Token(Token = "0x6001BCF")]
		[Address(RVA = "0xA7363C", Offset = "0xA7363C", VA = "0xA7363C", Slot = "6")]
		protected override void _writeValues()
		{
			// The version is narrowed back to int for the DeleteAll placeholder; it started as a
			// short, so the cast loses nothing. DeleteSeeds binds nothing because its statement
			// has no placeholder.
			if (type == Type.DeleteAll)
				cmd.BindParameterValue(0, (int)rowid);
			else if (type != Type.DeleteSeeds)
				cmd.BindParameterValue(0, rowid);
		}

		[Token(Token = "0x6001BD1")]
		[Address(RVA = "0xA736BC", Offset = "0xA736BC", VA = "0xA736BC")]
		public static DeleteGhostData DeleteAllExceptVersion(short excludeVersion)
		{
			return new DeleteGhostData(Type.DeleteAll, excludeVersion);
		}

		[Token(Token = "0x6001BD2")]
		[Address(RVA = "0xA73738", Offset = "0xA73738", VA = "0xA73738")]
		public static DeleteGhostData DeleteOne(long rowid)
		{
			return new DeleteGhostData(Type.DeleteOne, rowid);
		}

		[Token(Token = "0x6001BD3")]
		[Address(RVA = "0xA737AC", Offset = "0xA737AC", VA = "0xA737AC")]
		public static DeleteGhostData DeleteOneRunId(long runId)
		{
			return new DeleteGhostData(Type.DeleteOneRunId, runId);
		}

		[Token(Token = "0x6001BD4")]
		[Address(RVA = "0xA73820", Offset = "0xA73820", VA = "0xA73820")]
		public static DeleteGhostData DeleteSeeds()
		{
			return new DeleteGhostData(Type.DeleteSeeds, 0);
		}
	}
}
