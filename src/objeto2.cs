/// <summary>
/// Piece 2's script in both drag games, all inherited from Objeto&lt;objeto2&gt;.
/// </summary>
public class objeto2 : Objeto<objeto2> { }
