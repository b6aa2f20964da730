/*
 * Scrolls the Image's material texture sideways each frame, with offset x equal to start plus
 * elapsed time times speed.
 */
using UnityEngine;

public class Parallax : MonoBehaviour
{
    public float start;
    public float speed = 0.5f;
    // Texture offset

    private Vector2 offset = new Vector2(0f, 0f);
    private void Update()
    {
        offset.x =start + Time.time * speed;
        GetComponent<UnityEngine.UI.Image>().material.mainTextureOffset=offset;
    }
}
