/// <summary>
/// Lists seven attack categories, from neutral and normal attacks to projectiles.
/// </summary>
public enum AttackType
{
    Neutral, NormalAttack, ForwardLauncher, BackLauncher, Dive, AntiAir, Projectile
}
