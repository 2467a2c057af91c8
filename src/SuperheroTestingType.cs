/*
 * Holds the hero id that a test-scene UI item spawns when it is pressed.
 */
using UnityEngine;

public class SuperheroTestingType : MonoBehaviour {
    public Google2u.SuperheroLibrary.rowIds heroId;
}
