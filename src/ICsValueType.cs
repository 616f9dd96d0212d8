/// <summary>
/// Gives access to a value through GetValue, typed only as object.
/// </summary>
public interface ICsValueType
{
	object GetValue();
}
