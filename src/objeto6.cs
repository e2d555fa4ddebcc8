/// <summary>
/// Piece 6's script in both drag games, all inherited from Objeto&lt;objeto6&gt;.
/// </summary>
public class objeto6 : Objeto<objeto6> { }
