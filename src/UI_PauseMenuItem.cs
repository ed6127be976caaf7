/*
 * Pause entry that adds a public MenuSelectables value.
 */
using UnityEngine;

public class UI_PauseMenuItem : UI_PauseItem
{
    public MenuSelectables itemType;
}
