/// <summary>
/// Piece 11's script, made only by the Trios scene; all inherited from Objeto&lt;objeto11&gt;.
/// </summary>
public class objeto11 : Objeto<objeto11> { }
