/*
 * Puts this character's Animator into its seated pose by setting the "sit on stair" flag at start.
 */
using UnityEngine;

public class AnimatorControllers : MonoBehaviour
{
    public Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("sit on stair", true);

    }

}
