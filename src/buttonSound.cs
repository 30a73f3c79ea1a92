/*
 * Plays the assigned click clip once at the world origin whenever sound is called.
 */
using UnityEngine;

public class buttonSound : MonoBehaviour
{
    public AudioClip click;
    public void sound()
    {
        AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));       
    }


}
