// SKELETON: declared from its callers, to be written for real.
/// <summary>AI (bot) helicopter control, subclass of HelicopterControl.</summary>
public class HelicopterControlBot : HelicopterControl
{
}
