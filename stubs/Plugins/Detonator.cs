// Stand-in for the explosion-effect plug-in (Detonator). Nothing is drawn: ExplodeNow only marks
// that it went off.
using UnityEngine;

public class Detonator : MonoBehaviour
{
	internal int explosions;

	public void ExplodeNow() { explosions++; }
}
