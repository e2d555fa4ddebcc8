/// <summary>
/// Piece 4's script in both drag games, all inherited from Objeto&lt;objeto4&gt;.
/// </summary>
public class objeto4 : Objeto<objeto4> { }
