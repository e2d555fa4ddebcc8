/// <summary>
/// Piece 12's script, made only by the Trios scene; all inherited from Objeto&lt;objeto12&gt;.
/// </summary>
public class objeto12 : Objeto<objeto12> { }
