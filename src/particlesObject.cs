using UnityEngine;
using System.Collections;

public class particlesObject : MonoBehaviour {

    ParticleSystem ps;

    void Awake()
    {
        ps = GetComponent<ParticleSystem>();
    }

    public void animate(int i)
    {
        // Zero goes to subBills and gets a zero-length burst.
        if (i > 0) StartCoroutine(addBills(i));
        else StartCoroutine(subBills(i));
    }

    IEnumerator addBills(int i)
    {
        ps.gravityModifier = 0.0f;
        ps.Play();
        // Burst length is i/10 s, e.g. 10 bills give 1 s of floating particles.
        yield return new WaitForSeconds(i * 1.0f / 10.0f);
        ps.Stop();

        StartCoroutine(disableGO());
    }

    IEnumerator subBills(int i)
    {
        ps.gravityModifier = 1.0f;
        ps.Play();
        // i is negative here, so length is -i/15 s, e.g. -30 gives 2 s with gravity.
        yield return new WaitForSeconds(-i * 1.0f / 15.0f);
        ps.Stop();

        StartCoroutine(disableGO());
    }

    IEnumerator disableGO()
    {
        // Leaves 1.5 s for the emitted particles to finish before disabling.
        yield return new WaitForSeconds(1.5f);
        gameObject.SetActive(false);
    }
}
