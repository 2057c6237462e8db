/*
 * A click passes the object's tag and itself to Mousecont.instance.picFuni.
 */
using UnityEngine;
using UnityEngine.UI;
public class Imouse : MonoBehaviour
{
    private void OnMouseDown()//持つ動作を実装する
    {
        Mousecont.instance.picFuni(this.gameObject.tag, this.gameObject);

    }
}
