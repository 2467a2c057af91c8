/// <summary>
/// Inherits ProjectileController's movement, detection and pool return without changes.
/// </summary>
public class ParticleProjectileController : ProjectileController {

}
