using UnityEngine;
using UnityEngine.UI;
public class etc01_btn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Button handler that opens the game's store page in Japanese.
    /// </summary>
    public void Btn_Touch()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.elevatorbba&hl=ja");
    }

}
