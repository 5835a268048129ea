/*
 * Steps a per-transport coroutine one move per call and reports when a round is over. When the
 * coroutine runs out, it is disposed, numSent grows, the loop state and the list of tried gateways
 * are cleared, and the test machine is told to stop the ping or route updates for this transport
 * type.
 */
using System.Collections.Generic;
using Network;
using UnityEngine;

public partial class LoadBalancerRoutineData
{
	public bool Update()
	{
		checked
		{
			// A zero loop number marks the start of a round, so a fresh coroutine replaces any
			// that was left over.
			if (this.loopNumber == 0)
			{
				Debug.LogWarning("Update 1st: " + this.ToString());
				this.coroutine = this.coroutine_Single();
			}
			bool flag = this.coroutine == null;
			if (flag)
			{
				this.coroutine = this.coroutine_Single();
			}
			// When the step exhausts the coroutine, the round is counted and reset so the next
			// call starts a new coroutine, and true is returned.
			bool flag2 = !this.coroutine.MoveNext();
			bool result;
			if (flag2)
			{
				this.coroutine.Dispose();
				this.coroutine = null;
				this.numSent++;
				this.loopNumber = 0;
				this.listGatewaysTried.Clear();
				bool isPing = this.isPing;
				if (isPing)
				{
					Debug.LogWarning("LoadBalancerRoutineData2 stop! (" + this.transportType.ToString() + ")");
					LoadBalancerTestMachine.Instance.stopPingUpdate(this.transportType);
				}
				else
				{
					Debug.LogWarning("LoadBalancerRoutineData2 stop! (" + this.transportType.ToString() + ")");
					LoadBalancerTestMachine.Instance.stopRouteUpdate(this.transportType);
				}
				Debug.LogWarning("Update 1st Done: " + this.ToString());
				result = true;
			}
			else
			{
				// While the coroutine still runs, true is returned only if loopNumber is zero
				// after the step.
				bool flag3 = this.loopNumber == 0;
				result = flag3;
			}
			return result;
		}
	}

	public override string ToString()
	{
		return "LoadBalancerRoutineData2(time=" + this.delayMillis.ToString() + ", num=" + this.numSent.ToString() + ", loop=" + this.loopNumber.ToString() + ", usingAlt=" + this.usingAlternativePort.ToString() + ", altIndex=" + this.alternativePortIndex.ToString() + ")";
	}

	public int delayMillis;

	public int numSent;

	public int loopNumber;

	public int alternativePortIndex;

	public bool usingAlternativePort;

	public bool isPing;

	public List<GatewayList.Gateway> listGatewaysTried;

	public LoadBalancerConnection.TransportType transportType;

	public IEnumerator<int> coroutine;
}
