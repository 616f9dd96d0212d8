/// <summary>
/// Contract with one method that returns a key as an untyped object.
/// </summary>
public interface IGetKey
{
	object GetKey();
}
