/*
 * Makes a walker rise and then disappear after an object tagged "bba" touches it on floor 2, 4, 6
 * or 8. Below level 12 the touch plays one of three screams picked by the walker's tag and sets
 * the animator's attach_flg; from level 12 on, a suck sound plays and the walker is deactivated.
 * The trigger sets hit_flg, then Update adds Inisial.attach_yspeed to the walker's y each frame
 * until it is over 15 above the height saved in Start, and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class man02_attach : MonoBehaviour
{
    public GameObject man; //制御するオブジェクトを格納する変数
    public Animator man_anim;
    float man_y;
    int hit_flg;
    public AudioSource scream01_sound;
    public AudioSource scream02_sound;
    public AudioSource scream03_sound;
    public AudioSource suck_sound;
    void Start()
    {
        //Vector2 型で、manの現在の座標を保存
        Vector2 man_pos = man.transform.position;
        man_anim = man.GetComponent<Animator>();
        man_y = man_pos.y;
    }

    // Update is called once per frame
    void Update()
    {
        //Vector2 型で、manの現在の座標を保存
        Vector2 man_pos = man.transform.position;
        // hit_flg is 1 only while floating; it goes back to 0 as this object is destroyed.
        if (hit_flg == 1)
        {
            if (man_pos.y <= man_y + 15.0f)
            {
                man_pos.y += Inisial.attach_yspeed;
                man.transform.position = man_pos;
            }
            else
            {
                hit_flg = 0;
                // Destroys this script's object, the walker that carries it.
                Destroy(this.gameObject);
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // The hit_flg check keeps a second touch during the rise from replaying sounds.
        if (col.tag == "bba" && hit_flg != 1)
        {
            if (Inisial.floor == 2 || Inisial.floor == 4 || Inisial.floor == 6 || Inisial.floor == 8)
            {
                hit_flg = 1;

                if (Inisial.level < 12)
                {
                    if (man.transform.tag == "man01")
                    {
                        scream01_sound.Play();
                    }
                    else if (man.transform.tag == "man02")
                    {
                        scream02_sound.Play();
                    }
                    else
                    {
                        scream03_sound.Play();
                    }
                    man_anim.SetBool("attach_flg", true);
                }
                else
                {
                    suck_sound.Play();
                    man.SetActive(false);
                }
            }
        }
    }
}
