using UnityEngine;


/// <summary>
/// A behaviour with no fields or methods of its own.
/// </summary>
public class mapController : MonoBehaviour
{

    
}
