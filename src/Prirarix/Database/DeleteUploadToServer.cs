/*
 * Deletes a single UploadToServer row chosen by rowid. getStatement returns the fixed statement,
 * _writeValues binds rowid to its one placeholder, and there are no rows to read.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Database
{
	[Token(Token = "0x2000475")]
	public class DeleteUploadToServer : DatabaseBase.Job
	{
		[Token(Token = "0x4002B67")]
		public const string statement = "DELETE FROM UploadToServer WHERE rowid = ?;";

		/// <summary>
		/// Must be set before the job runs; a rowid with no matching row deletes nothing.
		/// </summary>
		[Token(Token = "0x4002B68")]
		[FieldOffset(Offset = "0x48")]
		public long rowid;

		[Token(Token = "0x6001BBF")]
		[Address(RVA = "0xA73894", Offset = "0xA73894", VA = "0xA73894", Slot = "4")]
		public override string getStatement()
		{
			return statement;
		}

		[Token(Token = "0x6001BC0")]
		[Address(RVA = "0xA738D8", Offset = "0xA738D8", VA = "0xA738D8", Slot = "5")]
		protected override void _readValues()
		{
		}

		[Token(Token = "0x6001BC1")]
		[Address(RVA = "0xA738DC", Offset = "0xA738DC", VA = "0xA738DC", Slot = "6")]
		protected override void _writeValues()
		{
			cmd.BindParameterValue(0, rowid);
		}
	}
}
