/*
 * Base class that gives each funiture a public float layer.
 */
using UnityEngine;
//家具の何かを継承したい時ここないじる
public class funitureBase : MonoBehaviour
{
    public float layer;
        
}
