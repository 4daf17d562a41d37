/*
 * Moves the attached object along a cubic Bezier curve on each physics step, driven by a float
 * read from a material property instead of by time. Start records which renderer the object has
 * and its starting scale. FixedUpdate remaps the material value, evaluates the curve from four
 * child transforms of the current route, and sets the position and scale. It then shows or hides
 * the renderer as the scale crosses a small threshold. lastValue carries the previous step's value
 * so scale past 0.8 can follow its relative change.
 */
using UnityEngine;
using UnityEngine.UI;
using OPS.Obfuscator.Attribute;


/// <summary>
/// Bezier follow.
/// </summary>

[NotObfuscatedCause("Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
[NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : The class or base class contains some serializeable fields and the 'Serialize Fields' settings is deactivated.")]
public class BezierFollow : MonoBehaviour
{
    
    /// <summary>
    /// Each route needs at least four children; their local positions are the control points p0 to
    /// p3.
    /// </summary>
    [NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    [SerializeField]
    Transform[] routes;
    
    /// <summary>
    /// Set to 0 in Start and only read afterwards, so just the first route is followed.
    /// </summary>
    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    private int routeToGo;

    /// <summary>
    /// Holds the last applied curve parameter, so work is skipped while the input stays the same.
    /// </summary>
    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    private float tParam;

    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    private Vector3 objectPosition;

    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    private Vector2 startScale;

    /// <summary>
    /// Scales the remapped value; anything other than 1 can push the parameter outside 0 to 1,
    /// extrapolating the curve.
    /// </summary>
    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    [NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    public float speed;
    
    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    [NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
    public Material m;

    /// <summary>
    /// False selects the MeshRenderer path; true selects the SpriteRenderer path, or the UI Image
    /// path when hasSpriteRender is false.
    /// </summary>
    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    bool meshOrSprite;

    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    bool hasSpriteRender = true;

    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    private float lastValue;

    [NotObfuscatedCause("Because of your defined Field obfuscation settings.")]
    private float oppositeValue;
    
    [NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [NotObfuscatedCause("Because of your defined Method obfuscation settings.")]
    private void Start() //초기화
    {

        if (GetComponent<MeshRenderer>() != null)
        {
            meshOrSprite = false;
        }
        else if (GetComponent<SpriteRenderer>() != null)
        {
            meshOrSprite = true;
        }
        else
        {
            // With neither renderer present, the object is handled as a UI Image in FixedUpdate.
            meshOrSprite = true;
            hasSpriteRender = false;
        }

        // localScale is reduced to a Vector2 here, and later Vector2 writes set the z scale to 0.
        startScale = transform.localScale;

        routeToGo = 0;

        tParam = 0f;

        return;
    }
    
    [NotObfuscatedCause("Because of your defined Method obfuscation settings.")]
    private float convert(float value, float oldMin, float oldMax, float newMin, float newMax)
    {
        // Linear remap without clamping, e.g. 0.55 in [0, 1.1] gives 0.5 in [0, 1], and 1.32 gives
        // 1.2.
        return ((value - oldMin) * (newMax - newMin) / (oldMax - oldMin) + newMin); 
    }
    [NotObfuscatedCause("Because of your defined Method obfuscation settings.")]
    private float CalculateChange (float previous, float current) //raw값 비율
    {
        // Relative change, e.g. previous 0.9 and current 0.99 give 0.1; a zero previous returns 0
        // to avoid dividing by zero.
        if(previous != 0)
        {
            return (current - previous) / previous;
        }else
        {
            return 0;
        }
    }

    [NotObfuscatedCause("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
    [NotObfuscatedCause("Because of your defined Method obfuscation settings.")]
    private void FixedUpdate()
    {
        // A property value of 0.88 with speed 1 gives 0.8.
        float value = convert(m.GetFloat("_VerticalTotalPosition"), 0f, 1.1f, 0f, 1f) * speed;

        if (tParam != value)
        {
            tParam = value;

            Vector3 p0 = routes[routeToGo].GetChild(0).localPosition;
            Vector3 p1 = routes[routeToGo].GetChild(1).localPosition;
            Vector3 p2 = routes[routeToGo].GetChild(2).localPosition;
            Vector3 p3 = routes[routeToGo].GetChild(3).localPosition;

            // Cubic Bernstein form: t = 0 gives p0 and t = 1 gives p3.
            objectPosition = Mathf.Pow(1 - tParam, 3) * p0
              + 3 * Mathf.Pow(1 - tParam, 2) * tParam * p1
              + 3 * (1 - tParam) * Mathf.Pow(tParam, 2) * p2
              + Mathf.Pow(tParam, 3) * p3;

            transform.position = objectPosition;

            // Up to 0.8 the scale grows linearly, e.g. value 0.5 gives 0.55 times the start scale.
            if (value <= 0.8f)
            {
                transform.localScale = new Vector2(startScale.x * (value * 1.1f), startScale.y * (value * 1.1f));
            }
            else
            {
                // Past 0.8 the scale follows 0.8 minus the step's relative change: lastValue 0.9
                // and value 0.99 give 0.7, so a factor of 0.77.
                oppositeValue = 0.8f - CalculateChange(lastValue, value);
                transform.localScale = new Vector2(startScale.x * (oppositeValue * 1.1f), startScale.y * (oppositeValue * 1.1f));
            }

            if (meshOrSprite)
            {
                if (hasSpriteRender)
                {
                    // Enabled only when both axes exceed 0.1 and disabled when either drops below
                    // it; exactly 0.1 leaves the state unchanged.
                    if (GetComponent<SpriteRenderer>().enabled == false && transform.localScale.x > 0.1 && transform.localScale.y > 0.1)
                    {
                        GetComponent<SpriteRenderer>().enabled = true;
                    }

                    if (transform.localScale.x < 0.1 || transform.localScale.y < 0.1)
                    {
                        GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
                else
                {
                    if (GetComponent<Image>().enabled == false && transform.localScale.x > 0.1 && transform.localScale.y > 0.1)
                    {
                        GetComponent<Image>().enabled = true;
                    }

                    if (transform.localScale.x < 0.1 || transform.localScale.y < 0.1)
                    {
                        GetComponent<Image>().enabled = false;
                    }
                }
            }
            else
            {
                // Meshes use the smaller 0.01 threshold with the same both-above and either-below
                // rule.
                if (GetComponent<MeshRenderer>().enabled == false && transform.localScale.x > 0.01 && transform.localScale.y > 0.01)
                {
                    GetComponent<MeshRenderer>().enabled = true;
                }

                if (transform.localScale.x < 0.01 || transform.localScale.y < 0.01)
                {
                    GetComponent<MeshRenderer>().enabled = false;
                }
            }
        }


        // Updated even when the value is unchanged, so CalculateChange always compares consecutive
        // steps.
        lastValue = value;

        return;
    }
}
