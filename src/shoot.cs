/*
 * The player's kick: shootball and unshootball set the Animator "shooting" bool and the static
 * shooting flag together.
 */
using UnityEngine;

public class shoot : MonoBehaviour
{

	public static bool shooting;


	Animator anim;

	// Use this for initialization
	void Start ()
	{	
		Physics2D.IgnoreLayerCollision (8, 9);
		anim = GetComponent<Animator> ();

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void shootball ()
	{
		anim.SetBool ("shooting", true);
		shooting = true;
	}

	public void unshootball ()
	{
		anim.SetBool ("shooting", false);
		shooting = false;
	}
}
