/// <summary>
/// A computer-flown helicopter of the older weapon system; the weapons look for it first.
/// </summary>
public class HelicopterControlBot : HelicopterControl
{
}
