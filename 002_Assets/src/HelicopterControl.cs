// SKELETON: declared from its callers, to be written for real.
/// <summary>Helicopter control component (input -> control axes), derives from PlayerGameObject.</summary>
public class HelicopterControl : PlayerGameObject
{
}
