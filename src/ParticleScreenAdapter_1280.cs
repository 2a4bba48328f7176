using UnityEngine;

public class ParticleScreenAdapter_1280 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        ScaleRoot();
    }

    // Update is called once per frame
    void Update()
    {

    }

    //缩放根节点
    private void ScaleRoot()
    {
        float scalew = Screen.width / 1280f;
        float scaleh = Screen.height / 720f;
        // Aspect relative to 16:9; 2560x1080 gives 2/1.5 ≈ 1.33, and 1280x720 gives 1.
        float scale = scalew / scaleh;
        Vector3 vScale = transform.localScale;
        // Only one axis stretches: x when wider, y when narrower.
        if (scale >= 1)
        {
            vScale.x = vScale.x * scale;
        }
        else
        {
            vScale.y = vScale.y / scale;
        }
        this.transform.localScale = vScale;
    }
}
