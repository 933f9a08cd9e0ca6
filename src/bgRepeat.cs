/*
 * Scrolls this object's main texture sideways by Time.time times scrollSpeed each frame, e.g.
 * offset 5 after 10 seconds at 0.5.
 */
using UnityEngine;

[System.Serializable]
public class bgRepeat : MonoBehaviour {

    public float scrollSpeed = 0.5F;
    public Renderer rend;
    public void Start()
    {
        rend = GetComponent<Renderer>();
    }
    public void Update()
    {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));

    }
}
