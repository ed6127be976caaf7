/*
 * Pairs an Action with an int step count and copies both into a SerializedDataDelayedAction when
 * game state is collected; only steps goes through the collector's hashing, while the action is
 * copied as is.
 */
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using System;

public class DelayedAction : IPrivateSerliazedClass<SerializedDataDelayedAction>
{
    public DelayedAction(Action action, int steps)
    {
        this.action = action;
        this.steps = steps;
    }

    public Action action;
    public int steps;

    public void WriteClassSerializedData(ref SerializedDataDelayedAction data, GameStateCollector collector)
    {
        data.action = action;
        data.steps = collector.HashAndCollect("steps", steps);

    }
}
