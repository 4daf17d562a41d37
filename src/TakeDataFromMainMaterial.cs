/*
 * Every frame this copies the main material's scroll floats to a second material, each multiplied
 * by smooth. A smooth of 0.5, for example, makes the second layer scroll at half the speed and
 * offset.
 */
using UnityEngine;

public class TakeDataFromMainMaterial : MonoBehaviour
{
    public Material main;
    public Material second;

    [Range(0.1f, 2)]
    public float smooth = 1;

    void Update()
    {
        second.SetFloat("_VerticalPosition", main.GetFloat("_VerticalPosition") * smooth);
        second.SetFloat("_VerticalTotalPosition", main.GetFloat("_VerticalTotalPosition") * smooth);
        second.SetFloat("_VerticalSpeed", main.GetFloat("_VerticalSpeed") * smooth);
        second.SetFloat("_HorizontalSpeed", main.GetFloat("_HorizontalSpeed") * smooth);
        second.SetFloat("_HorizontalPosition", main.GetFloat("_HorizontalPosition") * smooth);
    }
}
