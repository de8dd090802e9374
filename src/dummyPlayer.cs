/*
 * Drives a touch-controlled player body and, once the static kickedAll flag is set, walks it to a
 * fixed spot and runs a celebration. While kickedAll is false, Update maps stationary touches on
 * colliders tagged s, l, r or u to the foot and movement methods, and ended touches release them.
 * While it is true, Update stops the audio and steps toward the target each frame. Once there, it
 * starts celebrate and clears the flag. The jumped field, set by onUpArrow and cleared by
 * OnCollisionEnter2D, allows one jump per ground contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dummyPlayer : MonoBehaviour
{
    bool jumped;
    static public bool kickedAll = false;
    Rigidbody2D rb;
    public shoot foot;
    public GameObject trophy;
    public mainMenuTrophy trophyMainMenu;
    AudioSource sound;
    public AudioClip anthem;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        sound = GetComponent<AudioSource>();
        // Starting true blocks jumping until the first ground collision clears it.
        jumped = true;

        // This disables collisions between layers 8 and 9 for the whole 2D physics world, not only
        // for this object.
        Physics2D.IgnoreLayerCollision(8, 9);
    }

    // Update is called once per frame
    void Update()
    {

        if (kickedAll)
        {
            //mute soundtrack
            if (sound.isPlaying) sound.Stop();

            float xpos = transform.localPosition.x;
            // MoveTowards stops exactly on the target, so x eventually reaches -1.0 and falls
            // inside this ±0.02 window.
            if (xpos < -0.98f && xpos > -1.02f)
            {
                StartCoroutine(celebrate());
                
                // Clearing the flag in the same frame keeps celebrate from starting again next
                // frame and hands control back to touch input.
                kickedAll = false;
            }
            else
            {
                // Each frame moves at most 0.1 local units along the straight line to (-1.0,
                // -2.362), so the speed depends on the frame rate.
                transform.localPosition = Vector2.MoveTowards(transform.localPosition, new Vector2(-1.0f, -2.362f), 0.1f);
            }
        }
        else
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Vector2 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);

                Collider2D overlapped = Physics2D.OverlapPoint(pos);
                // Only the Stationary phase acts, so a moving finger triggers nothing that frame.
                // A stationary touch on any non-s collider calls unshootball, so with two fingers
                // the later touch in the loop decides the foot's final state.
                if(Input.GetTouch(i).phase == TouchPhase.Stationary && overlapped)
                {
                    if (overlapped.transform.gameObject.CompareTag("s"))
                    {
                        foot.shootball();
                    }
                    else foot.unshootball();

                    if (overlapped.transform.gameObject.CompareTag("l"))
                    {
                        onLeftArrow();
                    }

                    if (overlapped.transform.gameObject.CompareTag("r"))
                    {
                        onRightArrow();
                    }

                    if (overlapped.transform.gameObject.CompareTag("u"))
                    {
                        onUpArrow();
                    }

                }

                // Releasing r or l stops horizontal motion; u has no release handling.
                if (Input.GetTouch(i).phase == TouchPhase.Ended && overlapped)
                {
                    if (overlapped.transform.gameObject.CompareTag("s"))
                    {
                        foot.unshootball();
                    }

                    if (overlapped.transform.gameObject.CompareTag("r") ||
                        overlapped.transform.gameObject.CompareTag("l"))
                    {
                        onMoveBtnUp();
                    }

                }
            }
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("ground"))
        {
            // Any contact with a ground-tagged object re-enables a single jump.
            jumped = false;
        }
    }

    public void onLeftArrow()
    {
        // This sets horizontal speed directly and keeps the vertical speed, so gravity and jumps
        // are unaffected.
        rb.velocity = new Vector2(-4.2f, rb.velocity.y);
    }

    public void onRightArrow()
    {
        rb.velocity = new Vector2(4.2f, rb.velocity.y);
    }

    public void onUpArrow()
    {
        if (!jumped)
        {
            rb.AddForce(new Vector2(0, 250f));
            // Setting the flag right after the force keeps a held up button from adding force
            // every frame until the next ground contact.
            jumped = true;
        }
    }

    public void onMoveBtnUp()
    {
        rb.velocity = new Vector2(0, rb.velocity.y);
    }

    IEnumerator celebrate()
    {
        foot.unshootball();
        //let it fly
        trophy.SetActive(true);

        trophyMainMenu.show();
        sound.clip = anthem;
        sound.loop = false;
        sound.Play();

        // The trophy and anthem run for 10 seconds before the Animator "up" trigger fires and the
        // 10 bills are added.
        yield return new WaitForSeconds(10.0f);

        //pull trophy back
        GetComponent<Animator>().SetTrigger("up");

        //add 10 bills
        Camera.main.GetComponent<UIscript>().animateBills(10, 0);
        Camera.main.GetComponent<UIscript>().updateTxt();
    }
}
