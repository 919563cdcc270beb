/*
 * Pins background planes and effect overlays to the camera each frame, scrolls their textures,
 * spawns clouds on a counter, and eases the ambient light toward a resting grey. Update depends on
 * the camera, the "gg" object and the directional light that Start looks up, so Start must run
 * first. Outside callers drive the look through set_color, which fades the red overlays and the
 * flickering light in or out. change_color also comes from outside; it offsets the ambient color
 * and sets its settling speed.
 */
using UnityEngine;
[System.Serializable]
public class back_controller16_s : MonoBehaviour
{
    public GameObject plane1;
    public GameObject plane2;
    public GameObject plane3;
    public GameObject plane4;
    private gg_s my_gg_s;
    private GameObject my_camera;
    public GameObject cloud;
    /// <summary>
    /// Frames since the last cloud; starting at 100, the first cloud comes after 101 frames.
    /// </summary>
    private int cloud_rel = 100;
    private int tree_rel = 300;
    /// <summary>
    /// Ambient channels in use, starting at zero so the light rises from black toward color_norm.
    /// </summary>
    private float r;
    private float g;
    private float b;
    private Color color_norm;
    private Color color_black;
    private Color color_red = new Color(255.0f, 40.0f, 40.0f);
    private Color to_color;
    private GameObject my_light;
    /// <summary>
    /// Opacity shared by the three overlays, moved in steps of 0.1 per frame.
    /// </summary>
    private float alpha;
    public GameObject back_ef1;
    public GameObject back_ef2;
    public GameObject back_ef3;
    /// <summary>
    /// Easing divisor: with 15, each frame removes one fifteenth of the remaining gap to
    /// color_norm.
    /// </summary>
    private float change_time = 15.0f;

    public virtual void Start()
    {
        color_norm = new Color(0.19f, 0.19f, 0.19f);
        to_color = color_norm;
        // Used only to test to_color in Update; the ambient target stays color_norm.
        color_black = new Color(1.0f, 0.8200000f, 0.300000f);
        my_gg_s = (gg_s)GameObject.Find("gg").GetComponent("gg_s");
        my_camera = GameObject.Find("camera");
        plane1.renderer.material.renderQueue = 2;
        plane2.renderer.material.renderQueue = 2;
        plane3.renderer.material.renderQueue = 2;
        // Drawing plane4 in the lower queue places it behind the queue-2 planes.
        plane4.renderer.material.renderQueue = 1;
        (this.transform).localScale = (this.transform).localScale + new Vector3(0.2f, 0.2f, 0.2f);
        back_ef1.renderer.material.renderQueue = 2;
        back_ef2.renderer.material.renderQueue = 2;
        back_ef3.renderer.material.renderQueue = 2;
        my_light = GameObject.Find("Directional light");
        (gameObject).name = "back_controller";
    }

    public virtual void Update()
    {
        // Fixed drops below the camera of 46, 40 and 30 units set plane1 to plane3's heights.
        float plane1_y = my_camera.transform.position.y - 46f;
        Vector3 plane1_pos = plane1.transform.position;
        (plane1_pos).y = plane1_y;
        plane1.transform.position = plane1_pos;
        float plane2_y = (my_camera.transform.position.y - 40.000000f);
        Vector3 plane2_pos = plane2.transform.position;
        (plane2_pos).y = plane2_y;
        plane2.transform.position = plane2_pos;
        float plane3_y = my_camera.transform.position.y - 30f;
        Vector3 plane3_pos = plane3.transform.position;
        (plane3_pos).y = plane3_y;
        plane3.transform.position = plane3_pos;

        // When my_gg_s's y is above 0.6, plane1 sinks by y/4 and plane2 and plane3 by y/8. With
        // camera y 20 and my_gg_s y 2, plane2 lands at 20-40-0.25 = -20.25. These steps read the
        // heights just set, so they must stay after them.
        if (!(my_gg_s.transform.position.y <= 0.60000f))
        {
            float plane1_low_y = (plane1.transform.position.y - (my_gg_s.transform.position.y / 4.000000f));
            Vector3 plane1_low_pos = plane1.transform.position;
            (plane1_low_pos).y = plane1_low_y;
            plane1.transform.position = plane1_low_pos;
            float plane2_low_y = (plane2.transform.position.y - (my_gg_s.transform.position.y / 8.000000f));
            Vector3 plane2_low_pos = plane2.transform.position;
            (plane2_low_pos).y = plane2_low_y;
            plane2.transform.position = plane2_low_pos;
            float plane3_low_y = (plane3.transform.position.y - (my_gg_s.transform.position.y / 8.000000f));
            Vector3 plane3_low_pos = plane3.transform.position;
            (plane3_low_pos).y = plane3_low_y;
            plane3.transform.position = plane3_low_pos;
        }

        // The camera's depth is given to every plane and overlay.
        float plane1_z = (my_camera.transform.position.z);
        Vector3 plane1_z_pos = plane1.transform.position;
        (plane1_z_pos).z = plane1_z;
        plane1.transform.position = plane1_z_pos;
        float plane2_z = (my_camera.transform.position.z);
        Vector3 plane2_z_pos = plane2.transform.position;
        (plane2_z_pos).z = plane2_z;
        plane2.transform.position = plane2_z_pos;
        float plane3_z = (my_camera.transform.position.z);
        Vector3 plane3_z_pos = plane3.transform.position;
        (plane3_z_pos).z = plane3_z;
        plane3.transform.position = plane3_z_pos;
        float plane4_z = (my_camera.transform.position.z);
        Vector3 plane4_z_pos = plane4.transform.position;
        (plane4_z_pos).z = plane4_z;
        plane4.transform.position = plane4_z_pos;
        float back_ef1_z = (my_camera.transform.position.z);
        Vector3 back_ef1_pos = back_ef1.transform.position;
        (back_ef1_pos).z = back_ef1_z;
        back_ef1.transform.position = back_ef1_pos;
        float back_ef2_z = (my_camera.transform.position.z);
        Vector3 back_ef2_pos = back_ef2.transform.position;
        (back_ef2_pos).z = back_ef2_z;
        back_ef2.transform.position = back_ef2_pos;
        float back_ef3_z = (my_camera.transform.position.z);
        Vector3 back_ef3_pos = back_ef3.transform.position;
        (back_ef3_pos).z = back_ef3_z;
        back_ef3.transform.position = back_ef3_pos;
        // Scroll times 0.06, 0.03 and 0.01 gives each plane a different per-frame slide, fastest
        // for plane1. The overlay drifts are constant, and no step uses frame time.
        plane1.renderer.material.mainTextureOffset = (plane1.renderer.material.mainTextureOffset + new Vector2(((my_gg_s.scroll) * 0.06000000f), 0.000000f));
        plane2.renderer.material.mainTextureOffset = (plane2.renderer.material.mainTextureOffset + new Vector2(((my_gg_s.scroll) * 0.03000000f), 0.000000f));
        plane3.renderer.material.mainTextureOffset = (plane3.renderer.material.mainTextureOffset + new Vector2(((my_gg_s.scroll) * 0.01000000f), 0.000000f));
        back_ef1.renderer.material.mainTextureOffset = (back_ef1.renderer.material.mainTextureOffset + new Vector2(0.004000000f, 0.000000f));
        back_ef2.renderer.material.mainTextureOffset = (back_ef2.renderer.material.mainTextureOffset + new Vector2(0.010000f, 0.010000f));
        back_ef3.renderer.material.mainTextureOffset = (back_ef3.renderer.material.mainTextureOffset + new Vector2( -0.000500f, 0.000000f));

        Vector3 cloud_pos = new Vector3();
        (cloud_rel)++;

        // Passing 200 resets the counter, giving a cloud every 201 frames at x -50, 30 to 50 above
        // the camera and 200 ahead in depth.
        if ((cloud_rel > 200))
        {
            cloud_rel = 0;
            cloud_pos = new Vector3(-50f, (my_camera.transform.position.y + 30f) + (Random.value * 20f), my_camera.transform.position.z + 200f);

            back1_cloud_s new_cloud = ((back1_cloud_s)((GameObject)Object.Instantiate(cloud, cloud_pos, Quaternion.Euler(0f, 0f, 0f))).GetComponent("back1_cloud_s"));
            new_cloud.my_camera = my_camera;
            // The cloud keeps the speed set here, twenty times the scroll value at spawn.
            new_cloud.speed = my_gg_s.scroll * 20f;
            new_cloud.my_parent = plane1;
        }

        (tree_rel)++;

        // If r is 0.69 and change_time 10, the next frame gives 0.69 + (0.19 - 0.69)/10 = 0.64.
        r = (r + ((color_norm.r - r) / change_time));
        g = (g + ((color_norm.g - g) / change_time));
        b = (b + ((color_norm.b - b) / change_time));
        RenderSettings.ambientLight = new Color(r, g, b);

        // While black is selected, alpha climbs to 1 in about ten frames and the light flickers
        // between 0.3 and 0.5.
        if ((to_color == color_black))
        {
            if ((alpha >= 1.000000f))
            {
            }
            else
            {
                alpha = (alpha + 0.100000f);
            }

            my_light.light.intensity = (0.300000f + (Random.value * 0.2f));
        }
        else
        {
            // The light returns to 0.6 only on frames where alpha is still falling.
            if ((alpha <= 0.000000f))
            {
            }
            else
            {
                alpha = (alpha - 0.100000f);
                my_light.light.intensity = 0.6f;
            }
        }

        // The overlays are hidden at zero alpha; otherwise they show dark red at the current
        // alpha, via _Color on back_ef3 and _TintColor on the other two.
        if ((alpha <= 0.000000f))
        {
            back_ef1.renderer.enabled = false;
            back_ef2.renderer.enabled = false;
            back_ef3.renderer.enabled = false;
        }
        else
        {
            back_ef1.renderer.enabled = true;
            back_ef2.renderer.enabled = true;
            back_ef3.renderer.enabled = true;
            back_ef1.renderer.material.SetColor("_TintColor", new Color(0.230000f, 0.0f, 0.0f, alpha));
            back_ef2.renderer.material.SetColor("_TintColor", new Color(0.220000f, 0.0f, 0.0f, alpha));
            back_ef3.renderer.material.SetColor("_Color", new Color(0.300000f, 0.0f, 0.0f, alpha));
        }

        // plane4 uses the camera height directly, with no drop.
        float plane4_y = my_camera.transform.position.y;
        Vector3 plane4_pos = plane4.transform.position;
        (plane4_pos).y = plane4_y;
        plane4.transform.position = plane4_pos;
    }

    public virtual void pause()
    {
        // Update stops while the component is disabled, freezing every effect here.
        enabled = false;
    }
    public virtual void play()
    {
        enabled = true;
    }
    public virtual void set_color(string color)
    {
        // Strings other than these two have no effect.
        if ((color == "black"))
        {
            to_color = color_black;
        }
        if ((color == "norm"))
        {
            to_color = color_norm;
        }
    }
    public virtual void change_color(float[] parameters_arr)
    {
        // Requires four entries, and the fourth is divided by in Update, so it must be nonzero.
        r = (r + parameters_arr[0]);
        g = (g + parameters_arr[1]);
        b = (b + parameters_arr[2]);
        change_time = parameters_arr[3];
    }
}
