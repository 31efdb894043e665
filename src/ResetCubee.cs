/// <summary>
/// Any collider entering this trigger loads a level chosen by the saved TrackSelected preference,
/// which maps values 1 through 8 to named scenes.
/// </summary>
[System.Serializable]
public class ResetCubee : UnityEngine.MonoBehaviour
{
	private int blc;
	
	public virtual void OnTriggerEnter(UnityEngine.Collider a)
	{
		Checkme();
	}
	
	public virtual void Checkme()
	{
		// A missing key reads as 0, so 0 or any value outside 1 to 8 loads nothing.
		blc = UnityEngine.PlayerPrefs.GetInt("TrackSelected");
		
		if (blc == 1)
			UnityEngine.Application.LoadLevel("ONE");
		
		if (blc == 2)
			UnityEngine.Application.LoadLevel("TWO");
		
		if (blc == 3)
			UnityEngine.Application.LoadLevel("THREE");
		
		if (blc == 4)
			UnityEngine.Application.LoadLevel("FOUR");
		
		if (blc == 5)
			UnityEngine.Application.LoadLevel("FIVE");
		
		if (blc == 6)
			UnityEngine.Application.LoadLevel("SIX");
		
		if (blc == 7)
			UnityEngine.Application.LoadLevel("SEVEN");
		
		if (blc == 8)
			UnityEngine.Application.LoadLevel("EIGHT");
	}
}
