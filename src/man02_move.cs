using UnityEngine;
using UnityEngine.UI;

public class man02_move : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector2 pos = transform.position;
        // A reached goal clears every walker at once.
        if (Inisial.game_goal == 1)
        {
            Destroy(this.gameObject);
        }
        else
        {
            // Outside x -2.6 to 9.5 the character walks level; inside it also steps down.
            if (pos.x <= -2.6f || pos.x >= 9.5f)
            {
                pos.x += Inisial.xspeed;
                transform.position = pos;
            }
            else
            {
                pos.x += Inisial.xspeed;
                pos.y -= Inisial.yspeed;     //階段を降りているよう下移動座標を増やす
                transform.position = pos;    //新しい座標をキャラクターに設定
            }
            // Checked after the move, so the character is removed on the frame it reaches x 16.
            if (pos.x >= 16.0f)
            {
                Destroy(this.gameObject);
            }
        }

    }
}
