namespace FormDesigner
{
  /// <summary>
  /// This class stores fonts.
  /// </summary>
  public class SFonts
  {
    public string FontName { get; set; }
    public string FontValue { get; set; }
  }
}
