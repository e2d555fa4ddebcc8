/// <summary>
/// Piece 5's script in both drag games, all inherited from Objeto&lt;objeto5&gt;.
/// </summary>
public class objeto5 : Objeto<objeto5> { }
