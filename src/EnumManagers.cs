/*
 * Declares a class with no fields or methods.
 */
using UnityEngine;

public class EnumManagers
{
}
