/*
 * Mission entry variant with no members of its own; it behaves exactly as UIMission.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMissionType2 : UIMission
{
    
}
