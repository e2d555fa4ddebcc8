/// <summary>
/// Piece 3's script in both drag games, all inherited from Objeto&lt;objeto3&gt;.
/// </summary>
public class objeto3 : Objeto<objeto3> { }
