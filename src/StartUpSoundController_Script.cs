using UnityEngine;

// The start-up sound script in the menu's inspector field; the menu calls none of its members.
public class StartUpSoundController_Script : MonoBehaviour
{
}
