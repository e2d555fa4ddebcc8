/// <summary>
/// Piece 13's script, made only by the Trios scene; all inherited from Objeto&lt;objeto13&gt;.
/// </summary>
public class objeto13 : Objeto<objeto13> { }
