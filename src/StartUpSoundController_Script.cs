using UnityEngine;

// The start-up sound script that the menu's inspector field points at; the menu calls none of its members.
public class StartUpSoundController_Script : MonoBehaviour
{
}
