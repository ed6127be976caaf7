using UnityEngine;

/**
 * This class helps Scripts with different behaviors to have a common
 * reference.
 */
public class NavegationHelper : MonoBehaviour {



}
