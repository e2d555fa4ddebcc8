/// <summary>
/// Piece 9's script in both drag games, all inherited from Objeto&lt;objeto9&gt;.
/// </summary>
public class objeto9 : Objeto<objeto9> { }
