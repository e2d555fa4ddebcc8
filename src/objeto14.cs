/// <summary>
/// Piece 14's script, made only by the Trios scene; all inherited from Objeto&lt;objeto14&gt;.
/// </summary>
public class objeto14 : Objeto<objeto14> { }
