/// <summary>
/// Extends IGetKey, so an implementer supplies a key and takes its data as one string.
/// </summary>
public interface IAutoLoad : IGetKey
{
	void SetData(string text);
}
