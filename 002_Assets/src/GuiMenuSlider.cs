// SKELETON: declared from its callers, to be written for real.
/// <summary>Old-GUI scroll/slide container (Begin/EndSlider, scroll position, vertical scroll bar).</summary>
public class GuiMenuSlider
{
    public GuiMenuSlider()
    {
        throw new System.NotImplementedException();
    }

    public void BeginSlider(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, GuiMenuSliderType p10)
    {
        throw new System.NotImplementedException();
    }

    public void BeginSlider(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, GuiMenuSliderType p10, ScaleType p11, ScaleType p12)
    {
        throw new System.NotImplementedException();
    }

    public void DrawVerticalScrollBar(int p0, int p1, int p2, int p3, int p4)
    {
        throw new System.NotImplementedException();
    }

    public void EndSlider()
    {
        throw new System.NotImplementedException();
    }

    public bool IsMoving { get; set; }

    public bool IsTouched { get; set; }

    public int MaxScrollPositionY { get; set; }

    public void Reset()
    {
        throw new System.NotImplementedException();
    }

    public int ScrollPositionY { get; set; }

    public void Update()
    {
        throw new System.NotImplementedException();
    }
}
