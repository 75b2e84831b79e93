/// <summary>
/// Font point sizes; members take implicit values 0 to 4 in declaration order.
/// </summary>
public enum FontSize 
{ 
	Pt18,
  	Pt24,
  	Pt30,
	Pt36,
	Pt72
}
