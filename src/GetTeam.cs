using UnityEngine;

/// <summary>
/// The art of the 32 teams, looked up by team number ("1" to "32").
/// </summary>
public class GetTeam : MonoBehaviour {

	public Sprite[] faces;
	public Sprite[] banners;
	public Sprite[] names;

	public Sprite getFace (string team) {
		return faces [int.Parse (team) - 1];
	}

	public Sprite getBanner (string team) {
		return banners [int.Parse (team) - 1];
	}

	public Sprite getName (string team) {
		return names [int.Parse (team) - 1];
	}
}
