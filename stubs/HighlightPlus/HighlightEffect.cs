// Stand-in for Highlight Plus: the effect component as data, nothing is drawn.
using UnityEngine;

namespace HighlightPlus
{
    public partial class HighlightEffect : MonoBehaviour
    {
    }
}
