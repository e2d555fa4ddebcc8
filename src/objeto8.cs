/// <summary>
/// Piece 8's script in both drag games, all inherited from Objeto&lt;objeto8&gt;.
/// </summary>
public class objeto8 : Objeto<objeto8> { }
