/// <summary>
/// Piece 7's script in both drag games, all inherited from Objeto&lt;objeto7&gt;.
/// </summary>
public class objeto7 : Objeto<objeto7> { }
