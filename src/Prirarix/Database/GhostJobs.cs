using UnityEngine;

using Cysharp.Threading.Tasks;

using Prirarix.Base;

namespace Prirarix.Database
{
}
