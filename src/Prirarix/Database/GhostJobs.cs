using UnityEngine;

using Cysharp.Threading.Tasks;

using Client;
using Prirarix.Base;
using Prirarix.Map;
using Mono.Data.Sqlite;
using StatementType = Mono.Data.Sqlite.SqliteStatement.StatementType;

namespace Prirarix.Database
{
}
