/*
 * Animator state behaviour storing an int parameter name and state count.
 */
using UnityEngine;

public class IntParameterRandomSetter : StateMachineBehaviour
{
	public string IntParameterName;

	public int StateCount;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
