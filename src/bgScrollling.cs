/*
 * Scrolls a material's main texture sideways over time, and starts two named particle systems
 * drawn at sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{

    public float speed;
    private Vector2 savedOffset;

    void Start()
    {
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");

        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;

        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;

        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
    }

    void Update()
    {
        // Repeat wraps the offset into 0..1; for example, speed 0.1 at 12 s gives 1.2, which wraps
        // to 0.2.
        float x1 = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :" + x1);
        Vector2 offset = new Vector2(x1, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }

    void OnDisable()
    {
        // The shared material is the one being changed, so the saved start offset is written back
        // when the object is disabled.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
