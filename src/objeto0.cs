/// <summary>
/// Piece 0's script in both drag games, all inherited from Objeto&lt;objeto0&gt;.
/// </summary>
public class objeto0 : Objeto<objeto0> { }
