/// <summary>
/// Enum for determining the health status during AI evaluation.
/// </summary>
public enum HealthStatus { Healthy, Scratched, LightlyWounded, ModeratelyWounded, SeriouslyWounded, CriticallyWounded, AlmostDead, Dead, }
