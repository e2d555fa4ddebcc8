/// <summary>
/// Piece 10's script, made only by the Trios scene; all inherited from Objeto&lt;objeto10&gt;.
/// </summary>
public class objeto10 : Objeto<objeto10> { }
