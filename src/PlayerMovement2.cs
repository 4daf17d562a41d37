/*
 * Each frame this turns WASD input into a direction per axis, passes it to the Animator, and
 * scrolls a material by writing speed and running position floats to it. Index 0 of the direction
 * arrays is vertical and index 1 horizontal, so the animator's X parameters read index 1. Start
 * must run first to create the arrays and set the material's starting vertical position.
 */
using UnityEngine;

public class PlayerMovement2 : MonoBehaviour
{
    private Animator playerAnimator;
    public Vector2 velocita;

    private float velocitaAnimation;

    float[] movimento;
    /// <summary>
    /// Keeps the last non-zero direction, so idle animations still face where the player last
    /// moved.
    /// </summary>
    float[] LastMove;   

    bool playerMoving;

    public Material m;

    Vector2 position;

    void Start()
    {
        playerAnimator = GetComponent<Animator>();
        velocitaAnimation = 0.75f;
        movimento = new float[2];
        LastMove = new float[2];

        movimento[0] = 0;
        movimento[1] = 0;

        position = new Vector2(0.2520446f, 0);

        m.SetFloat("_VerticalPosition", -0.4425806f);
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("w"))
        {
            movimento[0] = 1;
        }
        // Checked after "w", so holding both keys leaves -1.
        if (Input.GetKey("s"))
        {
            movimento[0] = -1;
        }
        if (!Input.GetKey("w") && !Input.GetKey("s"))
        {
            movimento[0] = 0;
        }
        if (Input.GetKey("d"))
        {
            movimento[1] = 1;
        }
        // Likewise "a" wins over "d".
        if (Input.GetKey("a"))
        {
            movimento[1] = -1;
        }
        if (!Input.GetKey("d") && !Input.GetKey("a"))
        {
            movimento[1] = 0;
        }

        if (movimento[0] != 0 || movimento[1] != 0)
        {
            LastMove[0] = movimento[0];
            LastMove[1] = movimento[1];
        }

        // Holding any of the four keys counts as moving, since each one it finds sets its axis to
        // a non-zero value.
        if (Input.GetKey("w") || Input.GetKey("s") || Input.GetKey("a") || Input.GetKey("d"))
        {
            playerMoving = true;
        }
        else
        {
            playerMoving = false;
        }

        playerAnimator.SetFloat("Velocita", velocitaAnimation);
        playerAnimator.SetFloat("LastMoveX", LastMove[1]);
        playerAnimator.SetFloat("LastMoveY", LastMove[0]);
        playerAnimator.SetFloat("MoveX", movimento[1]);
        playerAnimator.SetFloat("MoveY", movimento[0]);
        playerAnimator.SetBool("PlayerMoving", playerMoving);

        m.SetFloat("_HorizontalSpeed", movimento[1] * velocita.x);
        // Position grows by velocita once per frame, not per second. For example, velocita.x 0.01
        // held right for 100 frames adds 1.
        position.x += movimento[1] * velocita.x;
        m.SetFloat("_HorizontalPosition", position.x);

        m.SetFloat("_VerticalSpeed", movimento[0] * velocita.y);
        position.y += movimento[0] * velocita.y;
        // This adds onto the material's own stored value, which Start set, while
        // _VerticalTotalPosition comes from position.y starting at 0, so the two stay apart by
        // that starting value.
        m.SetFloat("_VerticalPosition", m.GetFloat("_VerticalPosition") + movimento[0] * velocita.y);
        m.SetFloat("_VerticalTotalPosition", position.y);
    }
}
