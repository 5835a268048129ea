/*
 * Holds a list of CustomTimeout entries and a disconnection counter; as shown, checkForTimeouts
 * returns false and the other methods change no state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Network
{
	public class CustomTimeoutList
	{
		public List<CustomTimeout> customTimeoutList;
		public int requestClientConfigsDisconnections;

		public void Clear()
		{
		}

		public bool checkForTimeouts( float timeElapsed )
		{
			bool a;
			a = default( bool );
			return a;
		}

		public void setCustomTimeout( float time, CustomTimeout.Reason reason )
		{
		}

		public void clearCustomTimeout( CustomTimeout.Reason reason )
		{
		}
	}
}
