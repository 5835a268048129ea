using UnityEngine;


using Prirarix.Base;

namespace Prirarix.Database
{
}
