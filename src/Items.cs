/*
 * Pickup data asset. Swaggy and Toots copy its name, points and bonus into GameManager.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Object", menuName = "Inventario/Objeto")]
public class Items : ScriptableObject
{
    public new string name = "New Object";
    public string type;
    public int points;
    public string bonus;
}
