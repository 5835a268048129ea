/// <summary>
/// Declares a plain class with no fields, methods or base type.
/// </summary>
public class CurveControllerEditorHelper
{
}
